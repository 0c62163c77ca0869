/*
 * Pairs "status" with an array of date entries, kept in JSON order.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Date
{
    public class MatchDateResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public MatchDateDataDTO[] Data { get; set; }
    }
}
