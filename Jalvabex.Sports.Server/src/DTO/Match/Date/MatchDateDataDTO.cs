/*
 * Maps one date entry with its total and hot counts. All three are strings, so the counts must be
 * parsed before summing.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Date
{
    public class MatchDateDataDTO
    {
        [JsonProperty("matchdate")]
        public string Matchdate { get; set; }

        [JsonProperty("total_count")]
        public string TotalCount { get; set; }

        [JsonProperty("hot_count")]
        public string HotCount { get; set; }
    }
}
