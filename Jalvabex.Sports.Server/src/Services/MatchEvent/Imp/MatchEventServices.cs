/*
 * Fetches event navigation data and event news from remote JSON endpoints. Each method builds a
 * parameter dictionary, wraps it in a GET RestRequest, awaits ClientProvider.Message to
 * deserialize the reply into a JsonResponse of the expected DTO, and passes the payload's status
 * code and message to ClientProvider.Verify before returning that payload. The class keeps no
 * state, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.Event.Info;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.DTO.Event.InfoNew;
using Jalvabex.Sports.Server.DTO.Event.News;

namespace Jalvabex.Sports.Server.Services.MatchEvent.Imp
{
    /// <summary>
    /// 赛事服务实现实现
    /// </summary>
    public class MatchEventServices :IMatchEventServices
    {       
        /// <summary>
        /// 获取赛事信息
        /// </summary>
        /// <returns></returns>
        public async Task<MatchEventResultDTO> LoadEventList()
        {
            // The app key is the only query parameter for this endpoint.
            var postDic = new Dictionary<string, object>
            {
               {"app_key",StringConstant.AppKey}
            };

            // Of the three requests, only this one sets IsGzip.
            var request = new RestRequest
            {
                Url = "http://portal.example/api/client/control/left_display_v7.json",
                Type = RestRequestType.Get,
                ParamDic = postDic,
                IsGzip = true
            };

            var result = await ClientProvider.Message<JsonResponse<MatchEventResultDTO>>(request);

            // The status sits inside the deserialized payload, so Verify sees it only after
            // deserialization has finished.
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);

            return result.Result;
        }

        /// <summary>
        /// 获取赛事信息_新
        /// </summary>
        /// <returns></returns>
        public async Task<EventResultDTO> LoadNewEventList()
        {
            // The dictionary stays empty, so unlike the other two calls, no app key is sent.
            var postDic = new Dictionary<string, object>();

            var request = new RestRequest
            {
                Url = "http://interface.example/sports/sports_navs/client_sports_ctrl/client_sports_ctrl.d.json",
                Type = RestRequestType.Get,
                ParamDic = postDic,
            };

            var result = await ClientProvider.Message<JsonResponse<EventResultDTO>>(request);

            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);

            return result.Result;
        }

        /// <summary>
        /// 获取赛事新闻
        /// </summary>
        /// <returns></returns>
        public async Task<EventNewsResultDTO> LoadEventNewsList(string eventId, string pubTime, string pageSize)
        {
            // The caller's strings go in unchanged: eventId as league_type, pageSize as num, and
            // pubTime as ctime. The f value lists the fields to return for each item.
            var postDic = new Dictionary<string, object>
            {
               {"app_key",StringConstant.AppKey},
               {"league_type",eventId},
               {"f","title,url,categoryid,img,comment_show,ctime,vid,video_info"},
               {"num",pageSize},
               {"ctime",pubTime}
            };

            // This URL joins BaseUrl.Site with a relative path, while the other two methods use
            // absolute URLs.
            var request = new RestRequest
            {
                Url = BaseUrl.Site + "sports_client/feed",
                Type = RestRequestType.Get,
                ParamDic = postDic
            };

            var result = await ClientProvider.Message<JsonResponse<EventNewsResultDTO>>(request);

            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);

            return result.Result;
        }

    }
}
