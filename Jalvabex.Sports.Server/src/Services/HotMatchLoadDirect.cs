namespace Jalvabex.Sports.Server.Services
{
    /// <summary>
    /// 加载比赛的方向控制
    /// </summary>
    public enum HotMatchLoadDirect
    {
        /// <summary>
        /// 显示前一天的比赛
        /// </summary>
        topre,
        /// <summary>
        /// 显示后一天的比赛
        /// </summary>
        tofull,
        /// <summary>
        /// 不指定加载方向
        /// </summary>
        toNull,
        /// <summary>
        /// 向后（未来）加载，发送为 tofull
        /// </summary>
        Future,
        /// <summary>
        /// 向前（过去）加载，发送为 topre
        /// </summary>
        Pass,
        /// <summary>
        /// 前后都要（pre、cur、full），不发送方向
        /// </summary>
        Full,
        /// <summary>
        /// 关注的比赛：之后的（status 3）
        /// </summary>
        GetNext,
        /// <summary>
        /// 关注的比赛：之前的（status 1）
        /// </summary>
        toBefore
    }
}
