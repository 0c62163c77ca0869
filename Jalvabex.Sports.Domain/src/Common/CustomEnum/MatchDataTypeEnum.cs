/*
 * Lists the match data sources by sport or league; with no explicit values, NBA is 0 and each
 * later member counts up by one, ending at NONAGAINST as 6.
 */
namespace Jalvabex.Sports.Domain.Common.CustomEnum
{
    public enum MatchDataTypeEnum
    {
        NBA,
        CBA,
        FOOTBALL,
        TENNIS,
        BILLIARD,
        VTBN,
        NONAGAINST
    }
}
