namespace Jalvabex.Sports.Domain.Common.CustomEnum
{
    /// <summary>
    /// 直播方式：由比赛的 LiveMode 得出（见 MatchTypeServices），与 MatchDataTypeEnum 的赛事类型不同
    /// </summary>
    public enum MatchLiveModeEnum
    {
        MatchLive,
        MatchSports,
        MatchReal,
        MatchTextTImeline,
        MatchVideo,
        MatchTextOnly,
        MatchChat
    }
}
