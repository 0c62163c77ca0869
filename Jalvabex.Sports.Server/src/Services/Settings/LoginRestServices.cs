/*
 * Sign-in and profile calls. Each builds a RestRequest with the app key and sends it through
 * ClientProvider.Message. It then reads the reply inside the result envelope and maps the data
 * into domain objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.Login;

namespace Jalvabex.Sports.Server.Services.Settings
{
    /// <summary>
    /// Sign-in through the user center (sports_uc): the password goes in a POST form.
    /// </summary>
    public class LoginRestServices : ILoginRestServices
    {
        public async Task<LoginResult> Login(string user, string password)
        {
            // POST keeps the user name and password in the form body. The request is neither
            // cached nor verified, so the status is checked below.
            var request = new RestRequest
            {
                Url = BaseUrl.Site + "sports_uc/login",
                Type = RestRequestType.Post,
                ParamDic = new Dictionary<string, object>
                {
                    { "app_key", StringConstant.AppKey },
                    { "user", user },
                    { "password", password }
                }
            };
            var result = await ClientProvider.Message<JsonResponse<LoginResultDTO>>(request);
            // A refused login is an answer, not a fault: the caller is told by null.
            if (result.Result.Status.Code != 0)
            {
                return null;
            }
            // Uid and access_token from the reply become LoginResult's UserId and AccessToken.
            return new LoginResult { UserId = result.Result.Data.Uid, AccessToken = result.Result.Data.AccessToken };
        }

        public async Task<UserInfo> LoadUserInfo(string userId, string accessToken)
        {
            // No Type is set, so this goes out as the default GET, with uid and token as
            // parameters.
            var request = new RestRequest
            {
                Url = BaseUrl.Site + "sports_uc/userinfo",
                ParamDic = new Dictionary<string, object>
                {
                    { "app_key", StringConstant.AppKey },
                    { "uid", userId },
                    { "access_token", accessToken }
                }
            };
            var result = await ClientProvider.Message<JsonResponse<UserInfoResultDTO>>(request);
            // The status is handed to Verify before Data is read.
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            var data = result.Result.Data;
            // The reply carries no token, so the one passed in is stored with the profile.
            return new UserInfo
            {
                Id = data.Uid,
                Name = data.Name,
                SmallPicUrl = data.SmallPic,
                BigPicUrl = data.BigPic,
                AccessToken = accessToken
            };
        }
    }
}
