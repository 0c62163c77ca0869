/*
 * Top-level reply pairing "status" with a single named tennis ranking list under "data".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Tennis
{
    public class TennisPlayerRankingResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public TennisPlayerRankingDataListDTO Data { get; set; }
    }
}
