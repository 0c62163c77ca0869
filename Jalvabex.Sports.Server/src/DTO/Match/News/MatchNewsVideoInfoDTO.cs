/*
 * Video details nested under a news item's "video_info" key. Vid, IpadVid, TimeLength and
 * PlayTimes are ints, so Json.NET accepts numbers or numeric strings, but a null or non-numeric
 * value makes deserialization throw; absent keys leave them at zero.
 */
using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.News
{
    public class MatchNewsVideoInfoDTO
    {
        /// <summary>
        /// 比赛时间
        /// </summary>
        [JsonProperty("match_time")]
        public string MatchTime { set; get; }

        /// <summary>
        /// 视频ID
        /// </summary>
        [JsonProperty("vid")]
        public int Vid { set; get; }

        /// <summary>
        /// 全屏播放器视频ID
        /// </summary>
        [JsonProperty("ipad_vid")]
        public int IpadVid { set; get; }

        /// <summary>
        /// 视频长度
        /// </summary>
        [JsonProperty("time_length")]
        public int TimeLength { set; get; }

        /// <summary>
        /// 播放次数
        /// </summary>
        [JsonProperty("play_times")]
        public int PlayTimes { set; get; }

        /// <summary>
        /// 是否有广告
        /// </summary>
        [JsonProperty("ads_flag")]
        public string AdsFlag { set; get; }

        /// <summary>
        /// 视频新闻ID
        /// </summary>
        [JsonProperty("newsid")]
        public string Newsid { set; get; }

        /// <summary>
        /// 视频描述
        /// </summary>
        [JsonProperty("desc")]
        public string Desc { set; get; }

        /// <summary>
        /// Bound to "nick_name" as plain text; MatchVideoItemDTO maps the same key to its own
        /// NickName.
        /// </summary>
        [JsonProperty("nick_name")]
        public string NickName { set; get; }
    }
}
