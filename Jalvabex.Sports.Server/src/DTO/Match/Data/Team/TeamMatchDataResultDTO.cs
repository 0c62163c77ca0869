/*
 * Pairs "status" with one TeamMatchDataDTO under "data".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Team
{
    public class TeamMatchDataResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public TeamMatchDataDTO Data { get; set; }
    }
}
