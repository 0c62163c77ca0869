/*
 * Top-level reply pairing "status" with a flat array of football player ranking rows under "data".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Football
{
    public class FootballPlayerRankingResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public FootballPlayerRankingDataDTO[] Data { get; set; }
    }

}
