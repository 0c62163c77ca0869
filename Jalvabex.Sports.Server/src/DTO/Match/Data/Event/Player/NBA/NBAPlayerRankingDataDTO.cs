/*
 * Describes one NBA player ranking row with rank, player and team ids, first and last names with
 * Chinese forms, and player and team logo URLs. Every field here is a string, so ordering rows
 * needs numeric parsing first. Compared as text, a "ranking" of "10" would sort before "2".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.NBA
{
    public class NBAPlayerRankingDataDTO
    {
        /// <summary>
        /// 排行榜名次
        /// </summary>
        [JsonProperty("ranking")]
        public string Ranking { get; set; }

        /// <summary>
        /// Player id kept as text; nothing here checks that it is numeric.
        /// </summary>
        [JsonProperty("player_id")]
        public string PlayerId { get; set; }

        /// <summary>
        /// 球员队伍名
        /// </summary>
        [JsonProperty("team_name")]
        public string TeamName { get; set; }

        /// <summary>
        /// 球员队伍的ID
        /// </summary>
        [JsonProperty("team_id")]
        public string TeamId { get; set; }

        /// <summary>
        /// The ranked figure itself, kept as raw text. The enclosing NBAPlayerRankingDataListDTO
        /// carries a name beside these rows, and this value must be parsed before any numeric
        /// comparison.
        /// </summary>
        [JsonProperty("stat")]
        public string Stat { get; set; }

        /// <summary>
        /// 球员的名
        /// </summary>
        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        /// <summary>
        /// 球员的姓
        /// </summary>
        [JsonProperty("last_name")]
        public string LastName { get; set; }
    
        /// <summary>
        /// 球员的LOGO
        /// </summary>
        [JsonProperty("player_logo")]
        public string PlayerLogo { get; set; }

        /// <summary>
        /// 姓的中文
        /// </summary>
        [JsonProperty("last_name_cn")]
        public string LastNameCn { get; set; }

        /// <summary>
        /// 全名的中文
        /// </summary>
        [JsonProperty("fullname_cn")]
        public string FullnameCn { get; set; }

        /// <summary>
        /// 队伍中文名
        /// </summary>
        [JsonProperty("team_name_cn")]
        public string TeamNameCn { get; set; }

        /// <summary>
        /// TEAM LOGO 
        /// </summary>
        [JsonProperty("team_logo")]
        public string TeamLogo { get; set; }
    
    }
}
