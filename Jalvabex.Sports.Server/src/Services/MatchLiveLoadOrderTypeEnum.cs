namespace Jalvabex.Sports.Server.Services
{
    /// <summary>
    ///赛况文字直播的加载方式
    /// </summary>
    public enum MatchLiveLoadOrderTypeEnum
    {
        /// <summary>
        /// The name is kept as written because members are often sent by name.
        /// </summary>
        past,
        current,
        latest
    }
}
