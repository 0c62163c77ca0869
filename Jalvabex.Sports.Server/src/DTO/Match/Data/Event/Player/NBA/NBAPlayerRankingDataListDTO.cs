/*
 * Groups a named ranking with its rows: "name" labels the list and "data" holds the NBA player
 * entries.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.NBA
{
    public class NBAPlayerRankingDataListDTO
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("data")]
        public NBAPlayerRankingDataDTO[] Data { get; set; }
    }
}
