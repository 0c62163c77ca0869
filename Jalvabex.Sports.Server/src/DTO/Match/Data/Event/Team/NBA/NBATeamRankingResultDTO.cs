/*
 * Top-level reply whose "data" object becomes a dictionary from each property name to an array of
 * NBA team rows. An empty JSON object gives an empty dictionary.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.NBA
{
    public class NBATeamRankingResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public Dictionary<string, NBATeamRankingDataDTO[]> DataDic { get; set; }
    }
}
