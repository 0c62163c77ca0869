/*
 * Maps an NBA team roster response. NBATeamPlayerResultDTO is the envelope holding a Status and an
 * array of NBATeamPlayerItemDTO, one per player, and each property is bound to a JSON key by a
 * Newtonsoft.Json attribute. Most fields are strings, but height, weight and age are int, so those
 * keys must hold values Newtonsoft.Json can convert to an integer or deserialization throws.
 */
using Newtonsoft.Json;
namespace Jalvabex.Sports.Server.DTO.Team.Players.NBATeamPlayers
{
    /// <summary>
    /// Data stays null when the response has no data key, so callers check it before iterating.
    /// </summary>
    public class NBATeamPlayerResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }
        [JsonProperty("data")]
        public NBATeamPlayerItemDTO[] Data { get; set; }
    }
    /// <summary>
    /// One roster entry per player, with the same snake_case key style as the envelope.
    /// </summary>
    public class NBATeamPlayerItemDTO
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("season")]
        public string Season { get; set; }
        [JsonProperty("team_name")]
        public string TeamName { get; set; }
        [JsonProperty("team_alias")]
        public string TeamAlias { get; set; }
        [JsonProperty("team_city")]
        public string TeamCity { get; set; }
        [JsonProperty("team_id")]
        public string TeamId { get; set; }
        [JsonProperty("conference")]
        public string Conference { get; set; }
        [JsonProperty("first_name")]
        public string FirstName { get; set; }
        [JsonProperty("last_name")]
        public string LastName { get; set; }
        [JsonProperty("position")]
        public string Position { get; set; }
        [JsonProperty("number")]
        public string Number { get; set; }
        /// <summary>
        /// This string status is the player's own field, separate from the Status object on the
        /// envelope even though both read a key named status at different levels.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
        /// <summary>
        /// Height and Weight are int, so a key missing from the JSON leaves 0 rather than null.
        /// </summary>
        [JsonProperty("height")]
        public int Height { get; set; }
        [JsonProperty("weight")]
        public int Weight { get; set; }
        [JsonProperty("birth_date")]
        public string BirthDate { get; set; }
        [JsonProperty("birth_city")]
        public string BirthCity { get; set; }
        [JsonProperty("birth_state")]
        public string BirthState { get; set; }
        [JsonProperty("school")]
        public string School { get; set; }
        [JsonProperty("first_year")]
        public string FirstYear { get; set; }
        [JsonProperty("experience")]
        public string Experience { get; set; }
        [JsonProperty("injured")]
        public string Injured { get; set; }
        [JsonProperty("text")]
        public string Text { get; set; }
        [JsonProperty("suspended")]
        public string Suspended { get; set; }
        [JsonProperty("round")]
        public string Round { get; set; }
        [JsonProperty("pick")]
        public string Pick { get; set; }
        [JsonProperty("supplemental")]
        public string Supplemental { get; set; }
        [JsonProperty("year")]
        public string Year { get; set; }
        /// <summary>
        /// teamname, teamalias and teamcity are keys separate from team_name, team_alias and
        /// team_city above; both sets are bound and may hold different values.
        /// </summary>
        [JsonProperty("teamname")]
        public string Teamname { get; set; }
        [JsonProperty("teamalias")]
        public string Teamalias { get; set; }
        [JsonProperty("teamcity")]
        public string Teamcity { get; set; }
        [JsonProperty("changetime")]
        public string Changetime { get; set; }
        [JsonProperty("birth_country")]
        public string BirthCountry { get; set; }
        [JsonProperty("high_school")]
        public string HighSchool { get; set; }
        [JsonProperty("pic_url")]
        public string PicUrl { get; set; }
        [JsonProperty("last_name_cn")]
        public string LastNameCn { get; set; }
        /// <summary>
        /// Age is int like Height and Weight, so an absent age reads as 0.
        /// </summary>
        [JsonProperty("age")]
        public int Age { get; set; }
        [JsonProperty("fullname_cn")]
        public string FullnameCn { get; set; }
        [JsonProperty("position_cn")]
        public string PositionCn { get; set; }
    }
}
