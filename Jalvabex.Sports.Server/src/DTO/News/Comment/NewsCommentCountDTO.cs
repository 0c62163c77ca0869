/*
 * Comment counters as 64-bit integers; keys missing from the JSON leave them at zero.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    /// <summary>
    /// 评论数量统计
    /// </summary>
    public class NewsCommentCountDTO
    {
        /// <summary>
        /// Bound to "qreply"; a separate counter, not derived from Total or Show.
        /// </summary>
        [JsonProperty("qreply")]
        public long Qreply { set; get; }

        /// <summary>
        /// 评论总数
        /// </summary>
        [JsonProperty("total")]
        public long Total { set; get; }

        /// <summary>
        /// 前端显示的评论数量
        /// </summary>
        [JsonProperty("show")]
        public long Show { set; get; }
    }
}
