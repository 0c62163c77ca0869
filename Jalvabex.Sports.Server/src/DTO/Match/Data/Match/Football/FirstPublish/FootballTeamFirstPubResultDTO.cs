/*
 * Pairs "status" with "data", read as a dictionary whose keys are the data object's property names
 * and whose values are arrays of player entries. Dictionary order is not guaranteed, so look
 * entries up by key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.FirstPublish
{
    public class FootballTeamFirstPubResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public Dictionary<string, FootballTeamFirstPubDetailDTO[]> DataDic { get; set; }
    }
}
