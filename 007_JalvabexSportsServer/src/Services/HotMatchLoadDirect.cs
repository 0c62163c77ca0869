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
        toNull
    }
}
