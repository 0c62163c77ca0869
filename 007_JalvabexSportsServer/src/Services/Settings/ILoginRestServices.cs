namespace Jalvabex.Sports.Server.Services.Settings
{
    /// <summary>
    /// 提供与登陆相关的Rest微服务
    /// </summary>
    public interface ILoginRestServices
    {
        /// <summary>
        /// Login returns void and is not a Task, unlike the other services.
        /// </summary>
        void Login();
    }
}
