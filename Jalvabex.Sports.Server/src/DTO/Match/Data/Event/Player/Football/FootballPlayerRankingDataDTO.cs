/*
 * Describes one row of a football player ranking. The league and the stat item each appear both as
 * an abbreviation and in Chinese, with the player's and team's ids and names, a photo URL and a
 * last-modified stamp. Every value is a string, including the rank in "num" and the year. Sorting
 * or comparing them therefore needs parsing first: as text, "10" sorts before "9".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Football
{
    public class FootballPlayerRankingDataDTO
    {

        /// <summary>
        /// 球员的ID？？
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }


        /// <summary>
        /// 联赛的ABRERRIATION
        /// </summary>
        [JsonProperty("league")]
        public string League { get; set; }


        /// <summary>
        /// 联赛的中文
        /// </summary>
        [JsonProperty("league_cn")]
        public string LeagueCn { get; set; }


        /// <summary>
        /// 比赛的ABRERRIATION
        /// </summary>
        [JsonProperty("item")]
        public string Item { get; set; }


        /// <summary>
        /// 比赛的中文
        /// </summary>
        [JsonProperty("item_cn")]
        public string ItemCn { get; set; }


        /// <summary>
        /// 排名
        /// </summary>
        [JsonProperty("num")]
        public string Num { get; set; }


        /// <summary>
        /// 年份
        /// </summary>
        [JsonProperty("year")]
        public string Year { get; set; }


        /// <summary>
        /// 球员主客场 ?
        /// </summary>
        [JsonProperty("player_team")]
        public string PlayerTeam { get; set; }


        /// <summary>
        /// 球员的名字
        /// </summary>
        [JsonProperty("player_name")]
        public string PlayerName { get; set; }


        /// <summary>
        /// 球员的ID ?
        /// </summary>
        [JsonProperty("player_id")]
        public string PlayerId { get; set; }

        /// <summary>
        /// 球员队伍的名字
        /// </summary>
        [JsonProperty("team_name")]
        public string TeamName { get; set; }

        /// <summary>
        /// 球员队伍的ID
        /// </summary>
        [JsonProperty("team_id")]
        public string TeamId { get; set; }

        /// <summary>
        /// Seven generic string slots, item1 to item7, each bound to its own key. Nothing here
        /// gives them a fixed meaning, and an absent key leaves its slot null.
        /// </summary>
        [JsonProperty("item1")]
        public string Item1 { get; set; }
        [JsonProperty("item2")]
        public string Item2 { get; set; }
        [JsonProperty("item3")]
        public string Item3 { get; set; }
        [JsonProperty("item4")]
        public string Item4 { get; set; }
        [JsonProperty("item5")]
        public string Item5 { get; set; }
        [JsonProperty("item6")]
        public string Item6 { get; set; }
        [JsonProperty("item7")]
        public string Item7 { get; set; }



        /// <summary>
        /// 存储最后的修改时间
        /// </summary>
        [JsonProperty("last_modify")]
        public string LastModify { get; set; }

        /// <summary>
        /// A separate team id read from "sl_team_id". It is kept beside TeamId, not merged with it,
        /// and stays null when the key is missing.
        /// </summary>
        [JsonProperty("sl_team_id")]
        public string SlTeamId { get; set; }

        /// <summary>
        /// 这个是球员照片
        /// </summary>
        [JsonProperty("pic")]
        public string Pic { get; set; }





    }
}
