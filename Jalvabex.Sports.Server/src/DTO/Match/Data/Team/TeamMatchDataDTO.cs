/*
 * Maps the "data" of a team match-data response: match info, a flat head-to-head list, and recent
 * and future match lists grouped in dictionaries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Team
{
    /// <summary>
    /// The two dictionaries are keyed by the JSON object's property names, and nothing here says
    /// which key belongs to which team. Dictionary order is not guaranteed, so do not rely on the
    /// first entry being Team1.
    /// </summary>
    public class TeamMatchDataDTO
    {
        [JsonProperty("info")]
        public MatchInfoDTO Info { get; set; }

        /// <summary>
        /// 两队交手列表
        /// </summary>
        [JsonProperty("team_vs_history")]
        public TeamMatchDetailDTO[] HistoryMatchList { get; set; }

        /// <summary>
        /// 两队最近比赛
        /// </summary>
        [JsonProperty("team_score")]
        public Dictionary<string, TeamMatchDetailDTO[]> RecentMatchList { get; set; }

        /// <summary>
        /// 两队未来比赛
        /// </summary>
        [JsonProperty("team_pre")]
        public Dictionary<string, TeamMatchDetailDTO[]> FutureMatchList { get; set; }
    }
}
