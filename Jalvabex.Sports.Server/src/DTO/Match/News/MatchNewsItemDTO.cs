/*
 * Holds one news entry from the "data" array of MatchNewsResultDTO, grouped into identity, news
 * text, video, comment and Weibo sections. Every field except VideoInfo is a string, so values
 * such as CommentCount, PubTime and Level arrive as text and must be parsed by whoever needs a
 * number or a date. VideoInfo nests a MatchNewsVideoInfoDTO, whose int fields are stricter: a bad
 * value there makes deserialization of the whole news response fail, not just this item. Keys
 * missing from the JSON leave the matching properties null.
 */
using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.News
{
    /// <summary>
    /// 新闻信息
    /// </summary>
    public class MatchNewsItemDTO
    {
        #region 标识

        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { set; get; }
        #endregion

        #region 数据信息

        /// <summary>
        /// Bound to the "t_id" key and stored as the raw string; nothing here parses or checks it,
        /// and it stays null when the key is absent.
        /// </summary>
        [JsonProperty("t_id")]
        public string TId { set; get; }

        /// <summary>
        /// Bound to the "d_id" key and stored as the raw string, with the same null-when-absent
        /// behaviour as TId.
        /// </summary>
        [JsonProperty("d_id")]
        public string DId { set; get; }

        /// <summary>
        /// 新闻类型
        /// </summary>
        [JsonProperty("news_type")]
        public string NewsType { set; get; }

        /// <summary>
        /// 新闻级别
        /// </summary>
        [JsonProperty("level")]
        public string Level { set; get; }

        /// <summary>
        /// 新闻来源
        /// </summary>
        [JsonProperty("source")]
        public string Source { set; get; }
        #endregion

        #region 新闻信息

        /// <summary>
        /// 新闻链接
        /// </summary>
        [JsonProperty("url")]
        public string Url { set; get; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { set; get; }

        /// <summary>
        /// 头条大图
        /// </summary>
        [JsonProperty("image")]
        public string Image { set; get; }

        /// <summary>
        /// 摘要
        /// </summary>
        [JsonProperty("summary")]
        public string Summary { set; get; }
        #endregion

        #region 视频信息

        /// <summary>
        /// 比赛ID
        /// </summary>
        [JsonProperty("match_id")]
        public string MatchId { set; get; }

        /// <summary>
        /// 视频类型
        /// </summary>
        [JsonProperty("video_type")]
        public string VideoType { set; get; }

        /// <summary>
        /// 视频相关信息
        /// </summary>
        [JsonProperty("video_info")]
        public MatchNewsVideoInfoDTO VideoInfo { set; get; }
        #endregion

        #region 评论相关信息

        /// <summary>
        /// 发布时间
        /// </summary>
        [JsonProperty("pub_time")]
        public string PubTime { set; get; }

        /// <summary>
        /// 评论数量
        /// </summary>
        [JsonProperty("comment_count")]
        public string CommentCount { set; get; }
        #endregion

        #region 微博信息

        /// <summary>
        /// 微博用户ID
        /// </summary>
        [JsonProperty("weibo_uid")]
        public string WeiboUid { set; get; }

        /// <summary>
        /// 微博用户名字
        /// </summary>
        [JsonProperty("weibo_uname")]
        public string WeiboUname { set; get; }

        /// <summary>
        /// 微博用户头像
        /// </summary>
        [JsonProperty("weibo_image")]
        public string WeiboImage { set; get; }

        /// <summary>
        /// 微博内容
        /// </summary>
        [JsonProperty("weibo_summary")]
        public string WeiboSummary { set; get; }
        #endregion
    }
}
