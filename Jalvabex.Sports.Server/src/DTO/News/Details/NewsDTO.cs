/*
 * Deserializes one news article: identity and timing, media and tag lists, body content, images,
 * video, related articles, comment counts and Weibo text. Keys such as "content-type" and
 * "channel-id" contain hyphens, which C# identifiers cannot, so JsonProperty is the only way they
 * bind. RelatedNews reuses NewsDTO, so related articles deserialize with the same rules and may
 * nest further related articles of their own. Subject and Column are lists of strings, while Media
 * and Weibo are single strings. Keys absent from the JSON leave their properties null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.News.Details
{
    /// <summary>
    /// 新闻数据
    /// </summary>
    public class NewsDTO
    {
        #region 基本参数

        /// <summary>
        /// 数据类型
        /// </summary>
        [JsonProperty("type")]
        public string Type { set; get; }

        /// <summary>
        /// 格式类型
        /// </summary>
        [JsonProperty("content-type")]
        public string ContentType { set; get; }

        /// <summary>
        /// 新闻URL
        /// </summary>
        [JsonProperty("url")]
        public string Url { set; get; }

        /// <summary>
        /// 新闻ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { set; get; }

        /// <summary>
        /// 频道ID
        /// </summary>
        [JsonProperty("channel-id")]
        public string ChannelId { set; get; }

        /// <summary>
        /// Mapped from "docID" with that capitalisation; Json.NET writes the key exactly as given
        /// here, and when reading it falls back to a case-insensitive match if no exact key is
        /// found.
        /// </summary>
        [JsonProperty("docID")]
        public string DocId { set; get; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createdatetime")]
        public string CreatedateTime { set; get; }

        /// <summary>
        /// 新闻标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { set; get; }

        /// <summary>
        /// 摘要
        /// </summary>
        [JsonProperty("short_title")]
        public string ShortTitle { set; get; }

        #endregion

        #region 媒体信息

        /// <summary>
        /// A single string, unlike Subject and Column, which are lists; a JSON array or object
        /// under "media" fails to bind here and makes deserialization of the article throw.
        /// </summary>
        [JsonProperty("media")]
        public string Media { set; get; }

        /// <summary>
        /// 话题标签
        /// </summary>
        [JsonProperty("subject")]
        public List<string> Subject { set; get; }

        /// <summary>
        /// 栏目标签
        /// </summary>
        [JsonProperty("column")]
        public List<string> Column { set; get; }

        /// <summary>
        /// 作者
        /// </summary>
        [JsonProperty("author")]
        public string Author { set; get; }

        /// <summary>
        /// 主体内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { set; get; }
        #endregion

        #region 图片信息

        /// <summary>
        /// 图片列表
        /// </summary>
        [JsonProperty("images")]
        public ThumbDTO[] Images { set; get; }
        #endregion

        #region 视频信息

        /// <summary>
        /// 视频信息
        /// </summary>
        [JsonProperty("video")]
        public VideoDTO Video { set; get; }
        #endregion

        #region 相关新闻信息

        /// <summary>
        /// 相关新闻
        /// </summary>
        [JsonProperty("related_news")]
        public NewsDTO[] RelatedNews { set; get; }
        #endregion

        #region 评论数据

        /// <summary>
        /// 评论数据
        /// </summary>
        [JsonProperty("comment")]
        public CommentDTO Comment { set; get; }
        #endregion

        #region 微博信息

        /// <summary>
        /// 微博信息
        /// </summary>
        [JsonProperty("weibo")]
        public string Weibo { set; get; }
        #endregion
    }
}
