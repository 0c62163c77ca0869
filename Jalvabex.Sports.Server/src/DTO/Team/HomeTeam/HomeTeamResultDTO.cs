/*
 * Home team reply. Data is a JSON object keyed by strings, so each team is reached through its key
 * in DataDic.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Team.HomeTeam
{
    /// <summary>
    /// 主队列表，按键给出
    /// </summary>
    public class HomeTeamResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        /// <summary>
        /// A missing data key leaves DataDic null rather than empty.
        /// </summary>
        [JsonProperty("data")]
        public Dictionary<string, HomeTeamItemDTO> DataDic { get; set; }
    }

    public class HomeTeamItemDTO
    {
        /// <summary>
        /// Team id, kept as text.
        /// </summary>
        [JsonProperty("teamid")]
        public string Teamid { get; set; }

        [JsonProperty("logo")]
        public string Logo { get; set; }

        [JsonProperty("tname_cn")]
        public string TnameCn { get; set; }

        /// <summary>
        /// 1 足球，其他为篮球
        /// </summary>
        [JsonProperty("team_type")]
        public int TeamType { get; set; }
    }
}
