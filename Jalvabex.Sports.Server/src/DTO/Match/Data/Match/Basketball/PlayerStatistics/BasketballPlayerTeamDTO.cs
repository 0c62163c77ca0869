/*
 * Groups one team's Chinese name with the array of its player rows.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.PlayerStatistics
{
    public class BasketballPlayerTeamDTO
    {
        [JsonProperty("team_name_cn")]
        public string TeamNameCn { get; set; }

        /// <summary>
        /// The JSON key is "on", so PlayerList can be renamed freely but the key must stay.
        /// </summary>
        [JsonProperty("on")]
        public BasketballPlayerDetailDataDTO[] PlayerList { get; set; }
    }
}
