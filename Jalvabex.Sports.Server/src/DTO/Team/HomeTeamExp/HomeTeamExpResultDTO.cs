/*
 * Reply with a user's experience and level in a home team, both kept as strings.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Team.HomeTeamExp
{
    /// <summary>
    /// 用户在主队的经验与等级
    /// </summary>
    public class HomeTeamExpResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public HomeTeamExpDTO Data { get; set; }
    }

    public class HomeTeamExpDTO
    {
        /// <summary>
        /// Parse before comparing: as text, "9" sorts after "10".
        /// </summary>
        [JsonProperty("exp_num")]
        public string ExpNum { get; set; }

        [JsonProperty("level")]
        public string Level { get; set; }
    }
}
