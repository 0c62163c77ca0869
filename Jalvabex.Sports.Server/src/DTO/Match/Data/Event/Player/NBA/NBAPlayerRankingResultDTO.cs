/*
 * Top-level reply pairing "status" with one named NBA player ranking list, not an array of lists.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.NBA
{
    public class NBAPlayerRankingResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public NBAPlayerRankingDataListDTO Data { get; set; }
    }

}
