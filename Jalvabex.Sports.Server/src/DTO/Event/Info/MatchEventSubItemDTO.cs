/*
 * Describes one sub-item by logo, name and id, plus three int switches read from show_match,
 * show_news and show_data. A missing switch key leaves its int at 0.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Event.Info
{
    public class MatchEventSubItemDTO
    {
        /// <summary>
        /// 小项目LOGO
        /// </summary>
        [JsonProperty("logo")]
        public string Logo { get; set; }

        /// <summary>
        /// 小项目是否显示赛事
        /// </summary>
        [JsonProperty("show_match")]
        public int ShowMatch { get; set; }

        /// <summary>
        /// 小项目是否显示新闻
        /// </summary>
        [JsonProperty("show_news")]
        public int ShowNews { get; set; }

        /// <summary>
        /// 小项目名
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// The third display switch, read as an int like ShowMatch and ShowNews.
        /// </summary>
        [JsonProperty("show_data")]
        public int ShowData { get; set; }
        /// <summary>
        /// 小项目ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
