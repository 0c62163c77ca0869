/*
 * Maps the "data" object of a billiard match-statistics response: team names and ids, a title, two
 * pairs of score strings and a nested extra block.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Billiard.MatchStatistics
{
    public class BilliardMatchStatisticsDataDTO
    {
        /// <summary>
        /// Score1/Score2 and team1_score/team2_score are separate properties read from separate
        /// keys. Nothing here reconciles them, so either pair may be null while the other is set.
        /// </summary>
        [JsonProperty("Score1")]
        public string Score1 { get; set; }

        [JsonProperty("Score2")]
        public string Score2 { get; set; }

        [JsonProperty("LiveStatus")]
        public string LiveStatus { get; set; }

        [JsonProperty("Team1")]
        public string Team1 { get; set; }

        [JsonProperty("Team2")]
        public string Team2 { get; set; }

        [JsonProperty("Team1Id")]
        public string Team1Id { get; set; }

        [JsonProperty("Team2Id")]
        public string Team2Id { get; set; }

        [JsonProperty("Title")]
        public string Title { get; set; }

        [JsonProperty("team1_score")]
        public string Team1Score { get; set; }

        [JsonProperty("team2_score")]
        public string Team2Score { get; set; }

        /// <summary>
        /// Extra is null when the feed sends no "extra" key, so check it before reaching Snooker or
        /// SnookerNum.
        /// </summary>
        [JsonProperty("extra")]
        public BilliardMatchStatisticsDataExtraDTO Extra { get; set; }
    }
}
