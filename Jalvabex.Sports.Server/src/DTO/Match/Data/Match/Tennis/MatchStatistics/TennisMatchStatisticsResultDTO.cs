/*
 * Pairs "status" with one TennisMatchStatisticsDataDTO under "data".
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Tennis.MatchStatistics
{
    public class TennisMatchStatisticsResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public TennisMatchStatisticsDataDTO Data { get; set; }
    }
}
