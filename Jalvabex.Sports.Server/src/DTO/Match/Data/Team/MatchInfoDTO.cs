/*
 * Maps the "info" block of a team match-data response: two team ids and two names, all strings.
 * The 1 and 2 suffixes pair each id with its name.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Team
{
    public class MatchInfoDTO
    {
        [JsonProperty("Team1Id")]
        public string Team1Id
        {
            get;
            set;
        }

        [JsonProperty("Team2Id")]
        public string Team2Id
        {
            get;
            set;
        }

        [JsonProperty("Team1")]
        public string Team1
        {
            get;
            set;
        }

        [JsonProperty("Team2")]
        public string Team2
        {
            get;
            set;
        }
    }
}
