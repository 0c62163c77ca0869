/*
 * Names five kinds of match data table: one for match history, plus one current table and one
 * future table for each of the two teams.
 */
namespace Jalvabex.Sports.Domain.Common.CustomEnum
{
    public enum MatchDataTableTypeEnum
    {
        HistoryMatch,
        CurrentTeamOneMatch,
        CurrentTeamTwoMatch,
        FutureTeamOneMatch,
        FutureTeamTwoMatch
    }
}
