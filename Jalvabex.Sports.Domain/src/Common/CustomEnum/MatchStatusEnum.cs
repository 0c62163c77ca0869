/*
 * Sorts matches into three states, Future, Current and Past, numbered 1 to 3. Each alias takes its
 * group's number, so names such as Live and Current compare equal.
 */
namespace Jalvabex.Sports.Domain.Common.CustomEnum
{
    public enum MatchStatusEnum
    {
        //所有未开赛的比赛
        Future = 1,
        NotStart = Future,

        //当前时间内需要显示的比赛
        Current = 2,
        /// <summary>
        /// These aliases share one value, so ToString may print any of the equal names; compare
        /// values, not name text.
        /// </summary>
        Live = Current,
        Living = Current,
        Currenting = Current,

        //已经开赛的比赛类型，包含已经完成
        Past = 3,
        End = Past,
        end = Past,
    }
}
