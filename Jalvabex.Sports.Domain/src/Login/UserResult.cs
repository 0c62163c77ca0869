/*
 * Empty internal class with no members, visible only inside this assembly.
 */
namespace Jalvabex.Sports.Domain.Login
{
    internal class UserResult
    {
    }
}
