using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Other.MatchStatistics
{
    /// <summary>
    /// The generic score shape used for other sports.
    /// </summary>
    public class OtherMatchStatisticsDataDTO
    {
        /// <summary>
        /// 主队score
        /// </summary>
        [JsonProperty("Score1")]
        public string Score1 { get; set; }

        /// <summary>
        /// 客队score
        /// </summary>
        [JsonProperty("Score2")]
        public string Score2 { get; set; }

        /// <summary>
        /// status状态
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        /// <summary>
        /// status状态中文
        /// </summary>
        [JsonProperty("status_cn")]
        public string StatusCn { get; set; }

        /// <summary>
        /// 节中文
        /// </summary>
        [JsonProperty("period_cn")]
        public string PeriodCn { get; set; }

        /// <summary>
        /// 比赛直播形式:录像、直播
        /// </summary>
        [JsonProperty("LiveMode")]
        public string LiveMode { get; set; }

        /// <summary>
        /// 主队名称
        /// </summary>
        [JsonProperty("Team1")]
        public string Team1 { get; set; }

        /// <summary>
        /// 客队名称
        /// </summary>
        [JsonProperty("Team2")]
        public string Team2 { get; set; }

        /// <summary>
        /// 主队id
        /// </summary>
        [JsonProperty("Team1Id")]
        public string Team1Id { get; set; }

        /// <summary>
        /// 客队id
        /// </summary>
        [JsonProperty("Team2Id")]
        public string Team2Id { get; set; }

        /// <summary>
        /// 当前大节
        /// </summary>
        [JsonProperty("q")]
        public int Q { get; set; }

        /// <summary>
        /// 主队每节比分
        /// </summary>
        [JsonProperty("team1_scores")]
        public string[] Team1Scores { get; set; }

        /// <summary>
        /// 客队每节比分
        /// </summary>
        [JsonProperty("team2_scores")]
        public string[] Team2Scores { get; set; }
    }
}
