/*
 * Team level and score, both kept as raw strings from "level" and "score".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    /// <summary>
    /// 球队信息,NBA目前未用到该字段
    /// </summary>
    public class HomeTeam
    {
        [JsonProperty("level")]
        public string Level { set; get; }

        [JsonProperty("score")]
        public string Score { set; get; } 
    }
}
