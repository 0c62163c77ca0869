/*
 * Pairs the top-level "status" with one BilliardMatchStatisticsDataDTO under "data".
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Billiard.MatchStatistics
{
    public class BilliardMatchStatisticsResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public BilliardMatchStatisticsDataDTO Data { get; set; }
    }
}
