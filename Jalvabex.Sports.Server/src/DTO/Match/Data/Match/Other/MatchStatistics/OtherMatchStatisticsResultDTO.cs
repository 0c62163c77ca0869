/*
 * Pairs "status" with one OtherMatchStatisticsDataDTO under "data"; Data is null if that key is
 * absent.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Other.MatchStatistics
{
    public class OtherMatchStatisticsResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public OtherMatchStatisticsDataDTO Data { get; set; }
    }
}
