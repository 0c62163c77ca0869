/*
 * Declares BaseConfig, a class with no members.
 */
namespace Jalvabex.Sports.Domain.Services.SettingModels
{
    class BaseConfig
    {
    }
}
