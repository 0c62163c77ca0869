/*
 * Posts text through the share REST service, passing the access token held by the single UserInfo
 * instance.
 */
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Server.Services.Share.Imp;
using System;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Share
{
    public class WeiboShare
    {
        public async Task ShareText(string text)
        { 
            await new ShareRestServices().ShareText(UserInfo.Instance.AccessToken, text);
        }

    }
}
