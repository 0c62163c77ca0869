/*
 * News image with its URL, title, and pixel height and width; absent sizes stay 0.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Details
{
    /// <summary>
    /// 新闻图片
    /// </summary>
    public class ThumbDTO
    {
        [JsonProperty("url")]
        public string Url { set; get; }

        [JsonProperty("title")]
        public string Title { set; get; }

        [JsonProperty("height")]
        public int Height { set; get; }

        [JsonProperty("width")]
        public int Width { set; get; }
    }
}
