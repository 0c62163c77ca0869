/*
 * Comment author returned in PostCommentResult.user; properties bind by name.
 */
namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    /// <summary>
    /// 用户数据
    /// </summary>
    public class CommentUser
    {
        public string nick { get; set; }
        public string id { get; set; }
    }
}
