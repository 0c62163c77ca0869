/*
 * Wraps a team's match response: a Status plus a dictionary of string keys mapped to MatchItemDTO
 * entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace Jalvabex.Sports.Server.DTO.Team.TeamMatch
{
    public class TeamMatchResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }
        [JsonProperty("data")]
        public Dictionary<string, Match.Info.MatchItemDTO> DataDic { get; set; }
    }
}
