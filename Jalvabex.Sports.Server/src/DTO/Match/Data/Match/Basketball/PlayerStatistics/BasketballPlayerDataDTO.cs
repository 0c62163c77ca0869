/*
 * Splits basketball player statistics into host and guest sides, each a BasketballPlayerTeamDTO
 * read from "host" and "guest".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.PlayerStatistics
{
    public class BasketballPlayerDataDTO
    {

        [JsonProperty("host")]
        public BasketballPlayerTeamDTO Host { get; set; }

        [JsonProperty("guest")]
        public BasketballPlayerTeamDTO Guest { get; set; }

    }

}
