using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Login;

namespace Jalvabex.Sports.Server.Services.Settings
{
    /// <summary>
    /// 提供与登陆相关的Rest微服务
    /// </summary>
    public interface ILoginRestServices
    {
        /// <summary>
        /// Null when the user name or password is refused.
        /// </summary>
        Task<LoginResult> Login(string user, string password);

        /// <summary>
        /// The profile of a logged-in user; it carries the access token it was asked with.
        /// </summary>
        Task<UserInfo> LoadUserInfo(string userId, string accessToken);
    }
}
