/*
 * Maps one event in a football match timeline: event code with its Chinese text, time, player id
 * and names, extra info and team id, all as strings.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.Timeline
{
    public class FootballTimelineItemDTO
    {
        [JsonProperty("event_code")]
        public string EventCode { get; set; }

        [JsonProperty("event_code_cn")]
        public string EventCodeCn { get; set; }

        [JsonProperty("time")]
        public string Time { get; set; }

        [JsonProperty("player_id")]
        public string PlayerId { get; set; }

        [JsonProperty("player_name_cn")]
        public string PlayerNameCn { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// This key is the capitalised "Info" while the others are lower case, so the attribute
        /// must keep that spelling.
        /// </summary>
        [JsonProperty("Info")]
        public string Info { get; set; }

        [JsonProperty("sl_team_id")]
        public string SlTeamId { get; set; }
    }
}
