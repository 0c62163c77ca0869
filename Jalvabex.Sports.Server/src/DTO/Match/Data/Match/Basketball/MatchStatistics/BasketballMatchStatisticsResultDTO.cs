/*
 * Wraps a basketball match-statistics response: the top-level "status" becomes a Status object and
 * "data" becomes one BasketballMatchStatisticsDataDTO, which is null if the key is absent.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.MatchStatistics
{
    public class BasketballMatchStatisticsResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public BasketballMatchStatisticsDataDTO Data { get; set; }
    }
}
