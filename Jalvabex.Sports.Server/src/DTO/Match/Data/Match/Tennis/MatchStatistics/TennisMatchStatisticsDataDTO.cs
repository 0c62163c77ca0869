/*
 * Maps the "data" object of a tennis match-statistics response: kind name, date and time strings,
 * status and period as ints, and parallel a_ and b_ field sets for the two sides.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Tennis.MatchStatistics
{
    public class TennisMatchStatisticsDataDTO
    {
        [JsonProperty("match_kind_name")]
        public string MatchKindName { get; set; }

        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("time")]
        public string Time { get; set; }

        /// <summary>
        /// Status and Period are the only int fields. A missing key reads as 0 and a JSON null
        /// throws during deserialization, whereas a missing string field simply becomes null.
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("a_id1")]
        public string AId1 { get; set; }

        [JsonProperty("a_name1")]
        public string AName1 { get; set; }

        [JsonProperty("b_id1")]
        public string BId1 { get; set; }

        [JsonProperty("b_name1")]
        public string BName1 { get; set; }

        [JsonProperty("a_score")]
        public string AScore { get; set; }

        [JsonProperty("b_score")]
        public string BScore { get; set; }

        /// <summary>
        /// AS1 to AS5 and BS1 to BS5 are five fixed slots per side, matched by number. The class
        /// stops at five, so a key such as a_s_6 would be ignored under default settings.
        /// </summary>
        [JsonProperty("a_s_1")]
        public string AS1 { get; set; }

        [JsonProperty("a_s_2")]
        public string AS2 { get; set; }

        [JsonProperty("a_s_3")]
        public string AS3 { get; set; }

        [JsonProperty("a_s_4")]
        public string AS4 { get; set; }

        [JsonProperty("a_s_5")]
        public string AS5 { get; set; }

        [JsonProperty("b_s_1")]
        public string BS1 { get; set; }

        [JsonProperty("b_s_2")]
        public string BS2 { get; set; }

        [JsonProperty("b_s_3")]
        public string BS3 { get; set; }

        [JsonProperty("b_s_4")]
        public string BS4 { get; set; }

        [JsonProperty("b_s_5")]
        public string BS5 { get; set; }

        [JsonProperty("period")]
        public int Period { get; set; }

        /// <summary>
        /// StatusCn is the text sent beside the numeric Status, and the two are not checked against
        /// each other here.
        /// </summary>
        [JsonProperty("status_cn")]
        public string StatusCn { get; set; }

        [JsonProperty("a_name1_cn")]
        public string AName1Cn { get; set; }

        [JsonProperty("b_name1_cn")]
        public string BName1Cn { get; set; }
    }
}
