namespace Jalvabex.Sports.Server.Services
{
    /// <summary>
    /// 定义关注/取消 操作类型标志位
    /// </summary>
    public enum SubscribeTypeEnum
    {
        /// <summary>
        /// 关注/取消关注 球队
        /// </summary>
        Team=1,
        /// <summary>
        /// 关注/取消关注 比赛
        /// </summary>
        Match=2
    }
}
