/*
 * Maps the "snooker" summary inside the billiard extra block. Every field is a string taken as
 * sent, with no parsing or checks, and the _1 and _2 keys form parallel pairs.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Billiard.MatchStatistics
{
    public class BilliardMatchStatisticsSnookerDTO
    {
        [JsonProperty("Round")]
        public string Round { get; set; }

        [JsonProperty("GameSet")]
        public string GameSet { get; set; }

        /// <summary>
        /// The C# name drops the underscore, so Up1001 is the Up100_1 key, not the number 1001. The
        /// same holds for MostPar1, MostSet1 and the _2 properties below.
        /// </summary>
        [JsonProperty("Up100_1")]
        public string Up1001 { get; set; }

        [JsonProperty("MostPar_1")]
        public string MostPar1 { get; set; }

        [JsonProperty("MostSet_1")]
        public string MostSet1 { get; set; }

        [JsonProperty("Score1")]
        public string Score1 { get; set; }

        [JsonProperty("Score2")]
        public string Score2 { get; set; }

        [JsonProperty("Up100_2")]
        public string Up1002 { get; set; }

        [JsonProperty("MostPar_2")]
        public string MostPar2 { get; set; }

        [JsonProperty("MostSet_2")]
        public string MostSet2 { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// CurRound and CurSet are separate keys from Round and GameSet, and this class neither
        /// compares nor derives one from the other.
        /// </summary>
        [JsonProperty("CurRound")]
        public string CurRound { get; set; }

        [JsonProperty("CurSet")]
        public string CurSet { get; set; }

        [JsonProperty("MatchSet")]
        public string MatchSet { get; set; }
    }
}
