namespace Jalvabex.Sports.UI.Messages.Settings
{
    /// <summary>
    /// 已读取保存的用户信息
    /// </summary>
    public class GotUserInfoSuccessMessage
    {
    }
}
