/*
 * Data holder that pairs an access token with a user id, both settable strings.
 */
namespace Jalvabex.Sports.Domain.Login
{
    public class LoginResult
    {
        public string AccessToken
        {
            get;
            set;
        }
        public string UserId
        {
            get;
            set;
        }
    }
}
