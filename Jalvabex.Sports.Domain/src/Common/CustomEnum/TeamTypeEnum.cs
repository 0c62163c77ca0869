/*
 * Gives the team's sport as a number starting at 1, so the default value 0 matches no member.
 */
namespace Jalvabex.Sports.Domain.Common.CustomEnum
{
    public enum TeamTypeEnum
    {
        Football = 1,
        Basketball = 2
    }
}
