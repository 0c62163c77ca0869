/*
 * Pairs the top-level "status" with "data", deserialized as BasketballPlayerDataDTO; Data is null
 * when that key is absent.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.PlayerStatistics
{
    public class BasketballPlayerResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public BasketballPlayerDataDTO Data { get; set; }
    }
}
