namespace Jalvabex.Sports.UI.Messages.Settings
{
    /// <summary>
    /// 登录成功
    /// </summary>
    public class LoginSuccessMessage
    {
    }
}
