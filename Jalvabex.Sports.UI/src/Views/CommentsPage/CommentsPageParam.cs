using System;

namespace Jalvabex.Sports.UI.Views.CommentsPage
{
    /// <summary>
    /// 跳转到评论列表页面的参数
    /// </summary>
    public class CommentsPageParam
    {
        /// <summary>
        /// 评论id
        /// </summary>
        public string CommentId { get; set; }

        /// <summary>
        /// 评论类型
        /// </summary>
        public string Type { get; set; }
}
}
