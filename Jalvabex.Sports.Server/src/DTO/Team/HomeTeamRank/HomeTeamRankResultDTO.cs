/*
 * Reply with a home team's rank and a count, both kept as text.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Team.HomeTeamRank
{
    /// <summary>
    /// 主队的排名与签到人数
    /// </summary>
    public class HomeTeamRankResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public HomeTeamRankDTO Data { get; set; }
    }

    public class HomeTeamRankDTO
    {
        /// <summary>
        /// Read as strings even when numeric, so parse before any arithmetic.
        /// </summary>
        [JsonProperty("rank")]
        public string Rank { get; set; }

        [JsonProperty("count")]
        public string Count { get; set; }
    }
}
