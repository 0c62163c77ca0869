namespace Jalvabex.Sports.Domain.News.CommentModel
{
    /// <summary>
    /// 评论配置信息
    /// </summary>
    public class CommentConfigInfo
    {
        public string WbUserId { get; set; }
        public string WbCommentId { get; set; }
        public string WbScreenName { get; set; }
        public string WbProfileImg { get; set; }
        /// <summary>
        /// Member name spelled as it stands; renaming it changes which serialized field it binds
        /// to.
        /// </summary>
        public string CommnetType { get; set; }
        public string WbTime { get; set; }
        public string WbVerified { get; set; }
        public string WbVerifiedType { get; set; }
        /// <summary>
        /// 被楼中楼评论的评论ID
        /// </summary>
        public string ParentRtIdDb { get; set; }
        /// <summary>
        /// 评论来源 但返回为空
        /// </summary>
        public string From { get; set; }
        /// <summary>
        /// 发帖客户端 但返回为空
        /// </summary>
        public string ClientPort { get; set; }
        /// <summary>
        /// 平台如：ios
        /// </summary>
        public string OsType { get; set; }
        /// <summary>
        /// 软件版本如：2.0.8
        /// </summary>
        public string SoftType { get; set; }
        /// <summary>
        /// 调试字段 根据软件版本不同现实个人信息不同
        /// </summary>
        public string FilterType { get; set; }
    }
}
