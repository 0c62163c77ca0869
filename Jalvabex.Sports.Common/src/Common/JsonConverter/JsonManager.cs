/*
 * Declares the public class JsonManager, which has no members.
 */
namespace Jalvabex.Sports.Common.JsonConverter
{
    public class JsonManager
    {
    }
}
