/*
 * Names four ways to load matches: by hot, event, team or date. With no explicit values, they are
 * numbered 0 to 3 in that order.
 */
namespace Jalvabex.Sports.Domain.Common.CustomEnum
{
    public enum MatchLoadTypeEnum
    {
        ByHot,
        ByEvent,
        ByTeam,
        ByDate
    }
}
