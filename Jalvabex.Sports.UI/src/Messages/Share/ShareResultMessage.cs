/*
 * Holds one flag: whether a share attempt succeeded.
 */
namespace Jalvabex.Sports.UI.Messages.Share
{
    /// <summary>
    /// 分享的结果
    /// </summary>
    public class ShareResultMessage
    {
        public bool IsSuccess { get; set; }
    }
}
