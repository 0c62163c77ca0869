/*
 * Pairs "status" with "data" read as a dictionary holding one statistics row per key. Dictionary
 * enumeration order is not guaranteed, so look rows up by key or by TeamId.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.MatchStatistics
{
    public class FootballMatchStatisticsResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public Dictionary<string, FootballMatchStatisticsDetailDTO> DataDic { get; set; }
    }
}
