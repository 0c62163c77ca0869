using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Team
{
    /// <summary>
    /// One match row. The JSON keys "Round_cn" and "LeagueType_cn" map to properties without the
    /// _cn suffix.
    /// </summary>
    public class TeamMatchDetailDTO
    {
        /// <summary>
        /// 比赛id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 轮次
        /// </summary>
        [JsonProperty("Round_cn")]
        public string Round { get; set; }

        /// <summary>
        /// 赛季
        /// </summary>
        [JsonProperty("LeagueType_cn")]
        public string LeagueType { get; set; }

        /// <summary>
        /// 主队
        /// </summary>
        [JsonProperty("Team1")]
        public string Team1 { get; set; }

        /// <summary>
        /// 客队
        /// </summary>
        [JsonProperty("Team2")]
        public string Team2 { get; set; }

        /// <summary>
        /// 比赛时间
        /// </summary>
        [JsonProperty("date")]
        public string Date { get; set; }

        /// <summary>
        /// 主队比分
        /// </summary>
        [JsonProperty("Score1")]
        public string Score1 { get; set; }

        /// <summary>
        /// 客队比分
        /// </summary>
        [JsonProperty("Score2")]
        public string Score2 { get; set; }
    }
}
