namespace Jalvabex.Sports.Domain.News.CommentModel
{
    /// <summary>
    /// 热悦评论数
    /// </summary>
    public class CommentCount
    {
        /// <summary>
        /// 共有多少条热门评论 如-1
        /// </summary>
        public long Qreply { get; set; }

        /// <summary>
        /// 共有多少楼中楼评论 如-2
        /// </summary>
        public long Total { get; set; }

        /// <summary>
        /// 共有多少条评论 如-3
        /// </summary>
        public long Show { get; set; }
    }
}
