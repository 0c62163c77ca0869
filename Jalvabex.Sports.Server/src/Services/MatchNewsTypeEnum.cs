namespace Jalvabex.Sports.Server.Services
{
    /// <summary>
    /// 赛况图文视频新闻类型
    /// </summary>
    public enum MatchNewsTypeEnum
    {
        ImageAndText,
        /// <summary>
        /// The name is kept as written because members are often sent by name.
        /// </summary>
        Vedio
    }
}
