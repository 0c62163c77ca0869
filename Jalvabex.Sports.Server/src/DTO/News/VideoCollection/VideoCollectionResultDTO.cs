/*
 * Video collection reply: a status and a results array of videos bound by property name.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.VideoCollection
{
    /// <summary>
    /// 视频集结果集
    /// </summary>
    public class VideoCollectionResultDTO
    {
        [JsonProperty("status")]
        public Status Status { set; get; }

        [JsonProperty("results")]
        public VideoCollectionListDTO[] Results { set; get; }
    }

    /// <summary>
    /// 视频集中的一个视频；名字同服务器的字段，数值也按文本读取
    /// </summary>
    public class VideoCollectionListDTO
    {
        /// <summary>
        /// Every field here, ids included, is kept as a string.
        /// </summary>
        public string newsid { set; get; }

        public string title { set; get; }

        public string href { set; get; }

        public string imagelink { set; get; }

        public string pubdate { set; get; }

        public string video_type { set; get; }

        /// <summary>
        /// hot and time_length come as text, so any arithmetic on them needs parsing first.
        /// </summary>
        public string hot { set; get; }

        public string time_length { set; get; }
    }
}
