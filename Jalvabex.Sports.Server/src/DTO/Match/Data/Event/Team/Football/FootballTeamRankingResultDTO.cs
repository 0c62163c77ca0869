/*
 * Top-level reply whose "data" object becomes a dictionary from each property name to its array of
 * team rows. The keys are taken exactly as the server sends them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.Football
{
    public class FootballTeamRankingResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public Dictionary<string, FootballTeamRankingDataDTO[]> DataDic { get; set; }
    }
}
