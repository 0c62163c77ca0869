/*
 * Three load orders with implicit values: past is 0, current 1, latest 2.
 */
namespace Jalvabex.Sports.Server.Services
{
    /// <summary>
    ///赛况文字直播的加载方式
    /// </summary>
    public enum MatchLiveLoadOrderTypeEnum
    {
        past,
        current,
        latest
    }
}
