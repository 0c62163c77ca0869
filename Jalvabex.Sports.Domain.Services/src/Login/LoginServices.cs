/*
 * Signs a user in and out and keeps the shared UserInfo.Instance singleton in step with its stored
 * setting. Login first authenticates, then loads the profile with the returned user id and access
 * token. It copies the profile onto the singleton, marks it logged in and saves it. Logout
 * replaces the singleton with a fresh instance and saves that. InitUserInfo restores the singleton
 * from the stored copy.
 */
using System;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.Services.Settings;
using Jalvabex.Sports.Storage.Common;

namespace Jalvabex.Sports.Domain.Services.Login
{
    public class LoginServices
    {
        LoginRestServices restServices = new LoginRestServices();

        public async Task<bool> Login(string userName, string password)
        {
            LoginResult result = await restServices.Login(userName, password);
            // A null result means authentication gave nothing back, so the method returns false
            // and leaves the singleton and storage untouched.
            if (result != null)
            {
                UserInfo info = await restServices.LoadUserInfo(result.UserId, result.AccessToken);
                Domain.Login.UserInfo.Instance.AccessToken = info.AccessToken;
                Domain.Login.UserInfo.Instance.BigPicUrl = info.BigPicUrl;
                Domain.Login.UserInfo.Instance.Id = info.Id;
                Domain.Login.UserInfo.Instance.Name = info.Name;
                Domain.Login.UserInfo.Instance.SmallPicUrl = info.SmallPicUrl;
                Domain.Login.UserInfo.Instance.Logined();

                // Saving after Logined() makes the stored copy keep the logged-in state, which
                // InitUserInfo later reads back.
                await StorageProvider.Setting<Domain.Login.UserInfo>().Set(Domain.Login.UserInfo.Instance);
                return true;
            }
            else
            {
                return false;
            }
        }

        public async Task Logout()
        {
            // Saving the fresh instance overwrites the stored profile, so a later InitUserInfo
            // restores an empty user.
            Domain.Login.UserInfo.Instance = new Domain.Login.UserInfo();
            await StorageProvider.Setting<Domain.Login.UserInfo>().Set(Domain.Login.UserInfo.Instance);
        }

        public async Task InitUserInfo()
        {
            UserInfo info = await StorageProvider.Setting<UserInfo>().Get();
            UserInfo.Instance = info;
        }
    }
}
