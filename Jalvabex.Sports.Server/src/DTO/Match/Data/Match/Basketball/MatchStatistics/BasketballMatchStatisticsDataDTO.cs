/*
 * Describes the JSON "data" object of a basketball match-statistics response for Newtonsoft.Json
 * to fill. Each property is bound by its JsonProperty key, so the keys, not the C# names, must
 * match the feed. Every value is typed string, scores included, so callers must parse before doing
 * arithmetic, and a key missing from the JSON leaves its property null.
 * BasketballMatchStatisticsResultDTO holds one instance of this class under its "data" key.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.MatchStatistics
{
    /// <summary>
    /// Team1 and Team2 fields come in parallel sets: a total, then numbered per-period slots 1 to
    /// 14 for each team. The same suffix on both teams refers to the same slot.
    /// </summary>
    public class BasketballMatchStatisticsDataDTO
    {
        /// <summary>
        /// 主队总得分
        /// </summary>
        [JsonProperty("team1_score")]
        public string Team1Score { get; set; }

        /// <summary>
        /// 主队第1节得分
        /// </summary>
        [JsonProperty("team1_score1")]
        public string Team1Score1 { get; set; }

        /// <summary>
        /// 主队第2节得分
        /// </summary>
        [JsonProperty("team1_score2")]
        public string Team1Score2 { get; set; }

        /// <summary>
        /// 主队第3节得分
        /// </summary>
        [JsonProperty("team1_score3")]
        public string Team1Score3 { get; set; }

        /// <summary>
        /// 主队第4节得分
        /// </summary>
        [JsonProperty("team1_score4")]
        public string Team1Score4 { get; set; }

        /// <summary>
        /// 主队第5节得分
        /// </summary>
        [JsonProperty("team1_score5")]
        public string Team1Score5 { get; set; }

        /// <summary>
        /// 主队第6节得分
        /// </summary>
        [JsonProperty("team1_score6")]
        public string Team1Score6 { get; set; }

        /// <summary>
        /// 主队第7节得分
        /// </summary>
        [JsonProperty("team1_score7")]
        public string Team1Score7 { get; set; }

        /// <summary>
        /// 客队总得分
        /// </summary>
        [JsonProperty("team2_score")]
        public string Team2Score { get; set; }

        /// <summary>
        /// 客队第1节得分
        /// </summary>
        [JsonProperty("team2_score1")]
        public string Team2Score1 { get; set; }

        /// <summary>
        /// 客队第2节得分
        /// </summary>
        [JsonProperty("team2_score2")]
        public string Team2Score2 { get; set; }

        /// <summary>
        /// 客队第3节得分
        /// </summary>
        [JsonProperty("team2_score3")]
        public string Team2Score3 { get; set; }

        /// <summary>
        /// 客队第4节得分
        /// </summary>
        [JsonProperty("team2_score4")]
        public string Team2Score4 { get; set; }

        /// <summary>
        /// 客队第5节得分
        /// </summary>
        [JsonProperty("team2_score5")]
        public string Team2Score5 { get; set; }

        /// <summary>
        /// 客队第6节得分
        /// </summary>
        [JsonProperty("team2_score6")]
        public string Team2Score6 { get; set; }

        /// <summary>
        /// 客队第7节得分
        /// </summary>
        [JsonProperty("team2_score7")]
        public string Team2Score7 { get; set; }

        /// <summary>
        /// Slots 8 to 14 use the same key pattern as 1 to 7 but have no doc comment. They are
        /// separate properties, so nothing here adds them into Team1Score. A total built by summing
        /// slots must parse each non-null string first; for example, "25", "30", "20" and "28" give
        /// 103.
        /// </summary>
        [JsonProperty("team1_score8")]
       public string Team1Score8 { get; set; }

        [JsonProperty("team1_score9")]
       public string Team1Score9 { get; set; }

        [JsonProperty("team1_score10")]
       public string Team1Score10 { get; set; }

        [JsonProperty("team1_score11")]
       public string Team1Score11 { get; set; }

        [JsonProperty("team1_score12")]
       public string Team1Score12 { get; set; }

        [JsonProperty("team1_score13")]
       public string Team1Score13 { get; set; }

        [JsonProperty("team1_score14")]
       public string Team1Score14 { get; set; }

        /// <summary>
        /// The second team's slots 8 to 14 mirror Team1Score8 to Team1Score14 key for key, so keep
        /// both lists in step when adding a slot.
        /// </summary>
        [JsonProperty("team2_score8")]
      public string Team2Score8 { get; set; }

        [JsonProperty("team2_score9")]
      public string Team2Score9 { get; set; }

        [JsonProperty("team2_score10")]
      public string Team2Score10 { get; set; }

        [JsonProperty("team2_score11")]
      public string Team2Score11 { get; set; }

        [JsonProperty("team2_score12")]
      public string Team2Score12 { get; set; }

        [JsonProperty("team2_score13")]
      public string Team2Score13 { get; set; }

        [JsonProperty("team2_score14")]
      public string Team2Score14 { get; set; }

        /// <summary>
        /// 主队中文名
        /// </summary>
        [JsonProperty("team1_name_cn")]
        public string Team1NameCn { get; set; }

        /// <summary>
        /// 客队中文名
        /// </summary>
        [JsonProperty("team2_name_cn")]
        public string Team2NameCn { get; set; }

        /// <summary>
        /// 所在节
        /// </summary>
        [JsonProperty("quarter")]
        public string Quarter { get; set; }

        /// <summary>
        /// Period is a separate string key beside Quarter. The code does not relate the two, so
        /// either may be null on its own.
        /// </summary>
        [JsonProperty("period")]
        public string Period { get; set; }

        /// <summary>
        /// This status is a plain string inside the data object. It is distinct from the
        /// Status-typed status on the result wrapper, even though both JSON keys are "status".
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
