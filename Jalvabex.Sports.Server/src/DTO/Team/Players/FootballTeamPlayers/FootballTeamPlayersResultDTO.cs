/*
 * Football roster reply: a status and an array of player items.
 */
using Newtonsoft.Json;
namespace Jalvabex.Sports.Server.DTO.Team.Players.FootballTeamPlayers
{
    public class FootballTeamPlayersResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }
        [JsonProperty("data")]
        public FootballTeamPlayersItemDTO[] Data { get; set; }
    }
}
