/*
 * Pairs "status" with "data" as an array of timeline events, kept in the order the JSON lists
 * them.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.Timeline
{
    public class FootballTimelineResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public FootballTimelineItemDTO[] Data { get; set; }
    }
}
