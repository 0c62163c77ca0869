namespace Jalvabex.Sports.Domain.News.Details
{
    /// <summary>
    /// Comment summary attached to a news item; counts are long and default to 0 when absent.
    /// </summary>
    public class Comment
    {
        /// <summary>
        /// 有无评论 true 有 false 无
        /// </summary>
        public bool HasComment { get; set; }

        /// <summary>
        /// 评论Id
        /// </summary>
        public string CommentId { get; set; }

        /// <summary>
        /// 总评论数量
        /// </summary>
        public long TotalCount { get; set; }

        /// <summary>
        /// 热门评论数
        /// </summary>
        public long QreplyCount { get; set; }

        /// <summary>
        /// 评论数
        /// </summary>
        public long ShowCount { get; set; }
    }
}
