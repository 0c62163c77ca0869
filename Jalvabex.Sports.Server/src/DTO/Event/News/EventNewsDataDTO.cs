/*
 * Wraps the "feed" object; the news items sit one level deeper, in EventNewsFeedDTO.Data.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Event.News
{
    public class EventNewsDataDTO
    {
        /// <summary>
        /// 新闻保存在FEED中
        /// </summary>
        [JsonProperty("feed")]
        public EventNewsFeedDTO Feed { get; set; }

    }
}
