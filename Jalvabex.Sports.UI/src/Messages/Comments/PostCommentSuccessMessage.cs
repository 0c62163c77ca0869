namespace Jalvabex.Sports.UI.Messages.Comments
{
    /// <summary>
    /// 评论发表成功
    /// </summary>
    public class PostCommentSuccessMessage
    {
    }
}
