/*
 * Maps one element of the snooker_num array. Each element carries its own id, MatchId and GameSet,
 * so one array can hold several rows that share a MatchId.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Billiard.MatchStatistics
{
    public class BilliardMatchStatisticsSnookerNumDTO
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("MatchId")]
        public string MatchId { get; set; }

        [JsonProperty("GameSet")]
        public string GameSet { get; set; }

        [JsonProperty("Score1")]
        public string Score1 { get; set; }

        [JsonProperty("Score2")]
        public string Score2 { get; set; }

        /// <summary>
        /// BallNum1 and BallNum2 pair with Score1 and Score2 by suffix, and all four are strings.
        /// </summary>
        [JsonProperty("BallNum1")]
        public string BallNum1 { get; set; }

        [JsonProperty("BallNum2")]
        public string BallNum2 { get; set; }
    }
}
