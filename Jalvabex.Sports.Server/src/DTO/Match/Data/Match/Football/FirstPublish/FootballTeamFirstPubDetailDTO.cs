/*
 * Maps one player entry in a football first-published lineup response: shirt number, a status code
 * with its Chinese text, name, positions, picture and ids, all as strings.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.FirstPublish
{
    public class FootballTeamFirstPubDetailDTO
    {
        [JsonProperty("shirt_number")]
        public string ShirtNumber { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("status_cn")]
        public string StatusCn { get; set; }

        [JsonProperty("player_name_cn")]
        public string PlayerNameCn { get; set; }

        [JsonProperty("position_long_cn")]
        public string PositionLongCn { get; set; }

        [JsonProperty("position_cn")]
        public string PositionCn { get; set; }

        [JsonProperty("pic")]
        public string Pic { get; set; }

        [JsonProperty("player_id")]
        public string PlayerId { get; set; }

        /// <summary>
        /// SlTeamId is the only field here that ties the player to a team. The same key also
        /// appears on the football statistics and timeline rows.
        /// </summary>
        [JsonProperty("sl_team_id")]
        public string SlTeamId { get; set; }
    }
}
