using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Live
{
    /// <summary>
    /// One live-score entry. Every field is a string, so a missing key leaves null rather than a
    /// default number, and scores must be parsed before any arithmetic.
    /// </summary>
    public class MatchLiveItemDTO
    {
        /// <summary>
        /// 比赛ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { set; get; }

        /// <summary>
        /// 比赛1分数
        /// </summary>
        [JsonProperty("s1")]
        public string S1 { set; get; }

        /// <summary>
        /// 比赛2分数
        /// </summary>
        [JsonProperty("s2")]
        public string S2 { set; get; }

        /// <summary>
        /// 是否已结束
        /// </summary>
        [JsonProperty("s")]
        public string S { set; get; }

        /// <summary>
        /// 比赛时间
        /// </summary>
        [JsonProperty("t")]
        public string T { set; get; }

        /// <summary>
        /// 比赛信息
        /// </summary>
        [JsonProperty("m")]
        public string M { set; get; }

        /// <summary>
        /// 相关链接
        /// </summary>
        [JsonProperty("lnk")]
        public MatchLiveLinkDTO Lnk { set; get; }
    }
}
