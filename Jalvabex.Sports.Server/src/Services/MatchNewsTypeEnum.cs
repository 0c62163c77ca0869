/*
 * Two news kinds with implicit values: ImageAndText is 0, Vedio 1.
 */
namespace Jalvabex.Sports.Server.Services
{
    /// <summary>
    /// 赛况图文视频新闻类型
    /// </summary>
    public enum MatchNewsTypeEnum
    {
        ImageAndText,
        Vedio
    }
}
