/*
 * Maps one player's row in a basketball player-statistics response for Newtonsoft.Json.
 * PlayerNameCn, Position, Minutes, Field, Three and Free are strings kept as sent, while Off
 * through Points are ints.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.PlayerStatistics
{
    public class BasketballPlayerDetailDataDTO
    {
        [JsonProperty("player_name_cn")]
        public string PlayerNameCn { get; set; }

        [JsonProperty("position")]
        public string Position { get; set; }

        [JsonProperty("minutes")]
        public string Minutes { get; set; }

        [JsonProperty("field")]
        public string Field { get; set; }

        [JsonProperty("three")]
        public string Three { get; set; }

        [JsonProperty("free")]
        public string Free { get; set; }

        /// <summary>
        /// Each int property defaults to 0 when its key is missing, so a 0 cannot be told apart
        /// from an absent value. A JSON null for any of them makes deserialization throw instead of
        /// setting 0.
        /// </summary>
        [JsonProperty("off")]
        public int Off { get; set; }

        [JsonProperty("def")]
        public int Def { get; set; }

        /// <summary>
        /// A C# identifier cannot contain '+', so this attribute alone ties OffDef to the "off+def"
        /// key. The value is read as sent, not computed from Off and Def.
        /// </summary>
        [JsonProperty("off+def")]
        public int OffDef { get; set; }

        [JsonProperty("ass")]
        public int Ass { get; set; }

        [JsonProperty("ste")]
        public int Ste { get; set; }

        [JsonProperty("blo")]
        public int Blo { get; set; }

        [JsonProperty("turn")]
        public int Turn { get; set; }

        [JsonProperty("fouls")]
        public int Fouls { get; set; }

        [JsonProperty("points")]
        public int Points { get; set; }
    }
}
