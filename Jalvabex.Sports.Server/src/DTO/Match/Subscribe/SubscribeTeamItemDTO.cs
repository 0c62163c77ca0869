/*
 * One subscribed team, as listed in SubscribeDataDTO.Team, with id, name, logo and league tags all
 * kept as strings from snake_case keys; no field is parsed or checked here.
 */
using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Subscribe
{
    /// <summary>
    /// 订阅中具体一项
    /// </summary>
    public class SubscribeTeamItemDTO
    {
        /// <summary>
        /// 球队ID
        /// </summary>
        [JsonProperty("team_id")]
        public string TeamId { set; get; }

        /// <summary>
        /// 球队名称
        /// </summary>
        [JsonProperty("team_name")]
        public string TeamName { set; get; }

        /// <summary>
        /// 球队Logo
        /// </summary>
        [JsonProperty("team_logo")]
        public string TeamLogo { set; get; }

        /// <summary>
        /// 球赛类型
        /// </summary>
        [JsonProperty("match_type")]
        public string MatchType { set; get; }

        /// <summary>
        /// 球赛标识
        /// </summary>
        [JsonProperty("league_type")]
        public string LeagueType { set; get; }

        /// <summary>
        /// Bound to "data_from", the same key MatchItemDTO maps to DataFrom; the value is stored
        /// untouched.
        /// </summary>
        [JsonProperty("data_from")]
        public string DataFrom { set; get; }
    }
}
