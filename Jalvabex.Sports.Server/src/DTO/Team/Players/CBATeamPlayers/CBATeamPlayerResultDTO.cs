using Jalvabex.Sports.Server.DTO.Team.Players.NBATeamPlayers;
using Newtonsoft.Json;
namespace Jalvabex.Sports.Server.DTO.Team.Players.CBATeamPlayers
{
    /// <summary>
    /// Same shape as the NBA roster response.
    /// </summary>
    public class CBATeamPlayerResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }
        [JsonProperty("data")]
        public NBATeamPlayerItemDTO[] Data { get; set; }
    }
}
