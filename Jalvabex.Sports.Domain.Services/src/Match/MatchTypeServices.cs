/*
 * Turns raw string codes into enum values: GetMatchType maps a live-mode code (plus the discipline
 * for mode "4") to a MatchLiveModeEnum, and GetDataType maps a discipline (plus the league type
 * for basketball) to a MatchDataTypeEnum. The two methods share no state and can be called in any
 * order.
 */
using Jalvabex.Sports.Domain.Common.CustomEnum;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class MatchTypeServices
    {
        /// <summary>
        /// 获取赛事类型：liveMode是最上级判断字段
        /// </summary>
        public MatchLiveModeEnum GetMatchType(string liveMode, string discipline)
        {
            // Matching is exact and case-sensitive; null or unknown codes reach the default and
            // become MatchLive, the same result as "1" and "9".
            switch (liveMode)
            {
                case "1":
                case "9":
                    return MatchLiveModeEnum.MatchLive;
                case "10":
                    return MatchLiveModeEnum.MatchSports;
                case "2":
                    return MatchLiveModeEnum.MatchReal;

                // Mode "4" depends on the discipline: basketball shows as MatchReal, anything else
                // as a text timeline.
                case "4":
                    // The discipline comparison is exact, so "Basketball" yields
                    // MatchTextTImeline.
                    if (discipline == "basketball")
                    {
                        return MatchLiveModeEnum.MatchReal;
                    }
                    return MatchLiveModeEnum.MatchTextTImeline;
                case "8":
                    return MatchLiveModeEnum.MatchVideo;
                case "7":
                    return MatchLiveModeEnum.MatchTextOnly;
                case "6":
                    return MatchLiveModeEnum.MatchChat;
                default:
                    return MatchLiveModeEnum.MatchLive;
            }
        }

        /// <summary>
        /// 赛事的数据类型：由项目（discipline）决定，篮球再看联赛
        /// </summary>
        public MatchDataTypeEnum GetDataType(string discipline, string leagueType)
        {
            switch (discipline)
            {
                case "football":
                    return MatchDataTypeEnum.FOOTBALL;
                case "basketball":
                    // Any league other than exactly "CBA", null included, becomes NBA.
                    return leagueType == "CBA" ? MatchDataTypeEnum.CBA : MatchDataTypeEnum.NBA;
                case "tennis":
                    return MatchDataTypeEnum.TENNIS;
                case "billiard":
                    return MatchDataTypeEnum.BILLIARD;
                default:
                    // Null or unlisted disciplines all yield NONAGAINST.
                    return MatchDataTypeEnum.NONAGAINST;
            }
        }
    }
}
