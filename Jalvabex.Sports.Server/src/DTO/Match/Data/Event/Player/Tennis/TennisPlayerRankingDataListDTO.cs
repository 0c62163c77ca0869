/*
 * Groups a named tennis ranking with its rows: "name" labels the list and "data" holds the player
 * entries.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Tennis
{
    public class TennisPlayerRankingDataListDTO
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("data")]
        public TennisPlayerRankingDataDTO[] Data { get; set; }
    }
}
