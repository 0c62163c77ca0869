using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Details
{
    /// <summary>
    /// 新闻的评论
    /// </summary>
    public class CommentDTO
    {
        /// <summary>
        /// 归属数据的类型
        /// 新闻类型为thread
        /// </summary>
        [JsonProperty("comment")]
        public string Comment { set; get; }

        /// <summary>
        /// 新闻ID
        /// </summary>
        [JsonProperty("commentid")]
        public string CommentId { set; get; }

        /// <summary>
        /// 评论总数
        /// </summary>
        [JsonProperty("total_count")]
        public long TotalCount { set; get; }

        /// <summary>
        /// Bound from "qreply_count". It is the same count as NewsCommentCountDTO.Qreply, under the
        /// key used in news details.
        /// </summary>
        [JsonProperty("qreply_count")]
        public long QreplyCount { set; get; }

        /// <summary>
        /// 前端所展示的评论数
        /// </summary>
        [JsonProperty("show_count")]
        public long ShowCount { set; get; }
    }
}
