/*
 * Shares text by POSTing the access token and the text with the app key, then passes the reply's
 * status to Verify. Nothing is returned to the caller.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.Common;

namespace Jalvabex.Sports.Server.Services.Share.Imp
{
    /// <summary>
    /// Posts a text to the user's microblog through the user center (sports_uc).
    /// </summary>
    public class ShareRestServices
    {
        public async Task ShareText(string accessToken, string text)
        {
            // A POST request, so the text travels in the form body.
            var request = new RestRequest
            {
                Url = BaseUrl.Site + "sports_uc/share",
                Type = RestRequestType.Post,
                ParamDic = new Dictionary<string, object>
                {
                    { "app_key", StringConstant.AppKey },
                    { "access_token", accessToken },
                    { "text", text }
                }
            };
            // Only the reply's status is used; its other content is not read.
            var result = await ClientProvider.Message<JsonResponse<CommonResultDTO>>(request);
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
        }
    }
}
