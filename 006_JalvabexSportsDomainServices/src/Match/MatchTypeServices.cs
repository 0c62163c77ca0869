using Jalvabex.Sports.Domain.Common.CustomEnum;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class MatchTypeServices
    {
        /// <summary>
        /// 获取赛事类型：liveMode是最上级判断字段
        /// </summary>
        public MatchDataTypeEnum GetMatchType(string liveMode, string despline)
        {
            switch (liveMode)
            {
                case "1":
                case "9":
                    return MatchDataTypeEnum.MatchLive;
                case "10":
                    return MatchDataTypeEnum.MatchSports;
                case "2":
                    return MatchDataTypeEnum.MatchReal;

                // Mode "4" depends on the discipline: basketball shows as MatchReal, anything else
                // as a text timeline.
                case "4":
                    if (despline == "basketball")
                    {
                        return MatchDataTypeEnum.MatchReal;
                    }
                    return MatchDataTypeEnum.MatchTextTImeline;
                case "8":
                    return MatchDataTypeEnum.MatchVideo;
                case "7":
                    return MatchDataTypeEnum.MatchTextOnly;
                case "6":
                    return MatchDataTypeEnum.MatchChat;
                default:
                    return MatchDataTypeEnum.MatchLive;
            }
        }
    }
}
