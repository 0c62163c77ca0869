/*
 * News video with a URL, a separate android_url, and length, type and play-count values, all kept
 * as text.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Details
{
    /// <summary>
    /// 新闻视频
    /// </summary>
    public class VideoDTO
    {
        [JsonProperty("url")]
        public string Url { set; get; }

        [JsonProperty("android_url")]
        public string AndroidUrl { set; get; }

        [JsonProperty("video_length")]
        public string VideoLength { set; get; }

        [JsonProperty("video_type")]
        public string VideoType { set; get; }

        [JsonProperty("play_times")]
        public string PlayTimes { set; get; }
    }
}
