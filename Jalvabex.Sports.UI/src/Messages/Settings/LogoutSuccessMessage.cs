namespace Jalvabex.Sports.UI.Messages.Settings
{
    /// <summary>
    /// 已退出登录
    /// </summary>
    public class LogoutSuccessMessage
    {
    }
}
