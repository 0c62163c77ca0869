/*
 * Holds one football player's record as read by Newtonsoft.Json, with each property bound to a
 * snake_case JSON key through JsonProperty. Every field is kept as a string, including ones that
 * look numeric such as weight, height, age and jersey number, so callers parse them themselves.
 */
using Newtonsoft.Json;
namespace Jalvabex.Sports.Server.DTO.Team.Players.FootballTeamPlayers
{
    public class FootballTeamPlayersItemDTO
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("team_id")]
        public string TeamId { get; set; }
        [JsonProperty("type_id")]
        public string TypeId { get; set; }
        [JsonProperty("league_id")]
        public string LeagueId { get; set; }
        [JsonProperty("team_name")]
        public string TeamName { get; set; }
        [JsonProperty("player_name")]
        public string PlayerName { get; set; }
        /// <summary>
        /// The _cn properties are filled only from their own keys, separate from the plain
        /// player_name, country and position keys, so either set can be empty while the other holds
        /// a value.
        /// </summary>
        [JsonProperty("player_name_cn")]
        public string PlayerNameCn { get; set; }
        [JsonProperty("position")]
        public string Position { get; set; }
        [JsonProperty("birth_date")]
        public string BirthDate { get; set; }
        /// <summary>
        /// Weight, height and age stay strings here, unlike the NBA item where they are int, so a
        /// non-numeric value in the JSON does not stop deserialization.
        /// </summary>
        [JsonProperty("weight")]
        public string Weight { get; set; }
        [JsonProperty("height")]
        public string Height { get; set; }
        [JsonProperty("jersey_num")]
        public string JerseyNum { get; set; }
        [JsonProperty("country")]
        public string Country { get; set; }
        [JsonProperty("club")]
        public string Club { get; set; }
        [JsonProperty("country_cn")]
        public string CountryCn { get; set; }
        [JsonProperty("position_cn")]
        public string PositionCn { get; set; }
        [JsonProperty("real_position_cn")]
        public string RealPositionCn { get; set; }
        [JsonProperty("real_position_side_cn")]
        public string RealPositionSideCn { get; set; }
        [JsonProperty("age")]
        public string Age { get; set; }
        /// <summary>
        /// sl_team_id and sl_type_id are keys distinct from team_id and type_id and are bound
        /// separately.
        /// </summary>
        [JsonProperty("sl_team_id")]
        public string SlTeamId { get; set; }
        [JsonProperty("sl_type_id")]
        public string SlTypeId { get; set; }
        [JsonProperty("pic")]
        public string Pic { get; set; }
    }
}
