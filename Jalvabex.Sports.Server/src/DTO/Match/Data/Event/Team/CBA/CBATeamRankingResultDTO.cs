/*
 * Top-level reply pairing "status" with a flat array of CBA team standing rows under "data".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.CBA
{
    public class CBATeamRankingResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public CBATeamRankingDataDTO[] Data { get; set; }
    }
}
