/*
 * Reply bodies for the sign-in and user-info calls, each a status plus data. LoginRestServices
 * reads them inside the result envelope and maps Data into domain objects.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Login
{
    /// <summary>
    /// 登录结果
    /// </summary>
    public class LoginResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public LoginDataDTO Data { get; set; }
    }

    public class LoginDataDTO
    {
        [JsonProperty("uid")]
        public string Uid { get; set; }

        /// <summary>
        /// LoginRestServices copies this into LoginResult.AccessToken.
        /// </summary>
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
    }

    /// <summary>
    /// 用户资料
    /// </summary>
    public class UserInfoResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public UserInfoDTO Data { get; set; }
    }

    public class UserInfoDTO
    {
        [JsonProperty("uid")]
        public string Uid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Picture URLs; LoadUserInfo maps them to SmallPicUrl and BigPicUrl.
        /// </summary>
        [JsonProperty("small_pic")]
        public string SmallPic { get; set; }

        [JsonProperty("big_pic")]
        public string BigPic { get; set; }
    }
}
