/*
 * Describes video details as strings: length from "timeLength", play count from "count" and type
 * from "app_video_type". The caller must parse any of them it needs as a number.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Event.News
{
    public class EventNewsVideoDTO
    {
        /// <summary>
        /// 视频的时间
        /// </summary>
        [JsonProperty("timeLength")]
        public string VideoLength { get; set; }
        /// <summary>
        /// 播放的次数
        /// </summary>
        [JsonProperty("count")]
        public string PlayCount { get; set; }

        /// <summary>
        /// 视频的类型
        /// </summary>    
        [JsonProperty("app_video_type")]
        public string VideoType { get; set; }

    }
}
