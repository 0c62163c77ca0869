using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Videos
{
    /// <summary>
    /// 视频项
    /// </summary>
    public class MatchVideoItemDTO
    {
        /// <summary>
        /// 视频长度（单位秒）
        /// </summary>
        [JsonProperty("time_length")]
        public int TimeLength { set; get; }

        /// <summary>
        /// 缩略标题
        /// </summary>
        [JsonProperty("short_title")]
        public string ShortTitle { set; get; }

        /// <summary>
        /// 详细描述
        /// </summary>
        [JsonProperty("desc")]
        public string Desc { set; get; }

        /// <summary>
        /// 下个页面链接
        /// </summary>
        [JsonProperty("href")]
        public string Href { set; get; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { set; get; }

        /// <summary>
        /// 视频大图
        /// </summary>
        [JsonProperty("imagelink")]
        public string Imagelink { set; get; }

        /// <summary>
        /// ipad播放器视频ID
        /// </summary>
        [JsonProperty("ipad_vid")]
        public int IpadVid { set; get; }

        /// <summary>
        /// 视频类型
        /// </summary>
        [JsonProperty("video_type")]
        public string VideoType { set; get; }

        /// <summary>
        /// 比赛时间
        /// </summary>
        [JsonProperty("match_time")]
        public string MatchTime { set; get; }

        /// <summary>
        /// 视频发布时间
        /// </summary>
        [JsonProperty("pubdate")]
        public string Pubdate { set; get; }

        /// <summary>
        /// 评论数
        /// </summary>
        [JsonProperty("comment")]
        public int Comment { set; get; }

        /// <summary>
        /// 是否有广告 "no"：没有广告|"yes"：有广告，vrtue>0 表示广告播放完可以播放正片|"part"：暖片
        /// </summary>
        [JsonProperty("ads_flag")]
        public string AdsFlag { set; get; }

        /// <summary>
        /// 万能播放器上展示的热度值 视频播放次数
        /// </summary>
        [JsonProperty("hot")]
        public int Hot { set; get; }

        /// <summary>
        /// 大V账号的名称
        /// </summary>
        [JsonProperty("nick_name")]
        public string NickName { set; get; }

        /// <summary>
        /// 视频新闻ID
        /// </summary>
        [JsonProperty("newsid")]
        public string Newsid { set; get; }
    }
}
