using System.Collections.Generic;

namespace Jalvabex.Sports.Domain.News.CommentModel
{
    /// <summary>
    /// 评论列表
    /// </summary>
    public class CommentList
    {
        /// <summary>
        /// 相应评论数量
        /// </summary>
        public CommentCount Count { get; set; }

        /// <summary>
        /// 评论列表
        /// </summary>
        public IList<CommentItem> CmntList { get; set; }

        /// <summary>
        /// 评论主题新闻
        /// </summary>
        public BelongsNews BelongsNews { get; set; }

        /// <summary>
        /// 评论列表
        /// </summary>
        public IList<GroupList> GroupList { get; set; }

        /// <summary>
        /// 热门评论列表
        /// </summary>
        public IList<CommentItem> HotList { get; set; }


    }

    /// <summary>
    /// 评论分组
    /// </summary>
    public class GroupList
    {
        /// <summary>
        /// 相应评论数量
        /// </summary>
        public CommentCount Count { get; set; }

        /// <summary>
        /// 评论主题新闻
        /// </summary>
        public BelongsNews News { get; set; }
    }
}
