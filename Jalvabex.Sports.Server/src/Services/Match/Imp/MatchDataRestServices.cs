/*
 * Fetches match data for several sports from one client_api endpoint under BaseUrl.Site. Each
 * public method builds GET query parameters, which are the app key, _sport_t_, _sport_a_, an
 * optional _sport_s_ and an id. It sends them through ClientProvider.Message, hands the response's
 * status code and message to ClientProvider.Verify, and returns the unwrapped result. Most methods
 * go through the id-based Load overload, which flags the request for caching and verification. The
 * league/history call builds its own verified but uncached request, and the other-sports call
 * passes a ready dictionary to a second Load overload that sets neither flag. The class keeps no
 * state of its own.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.FirstPublish;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.Timeline;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Tennis.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Billiard.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.PlayerStatistics;

using Jalvabex.Sports.Server.DTO.Match.Data.Team;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Other.MatchStatistics;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;

namespace Jalvabex.Sports.Server.Services.Match.Imp
{
    public class MatchDataRestServices : IMatchDataRestServices
    {
        /// <summary>
        /// 获取 联赛信息 和 主客队赛事历史战绩
        /// </summary>
        /// <param name="livecastId"></param>
        /// <returns></returns>
        public async Task<TeamMatchDataResultDTO> LoadMatchCommonData(string livecastId)
        {
            // The id here is the livecast id, sent under "_sport_t_" = "livecast" with the
            // "singleMatchInfos" action; no _sport_s_ is added.
            var dict = new Dictionary<string, object>();
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("_sport_t_", "livecast");
            dict.Add("_sport_a_", "singleMatchInfos");
            dict.Add("id", livecastId);

            // IsCache is left unset here, unlike the id-based Load helper, while IsVerify is set.
            var request = new RestRequest()
            {
                Url = BaseUrl.Site + "sports_all/client_api",
                Type = RestRequestType.Get,
                ParamDic = dict,
                IsVerify = true
            };

            var result = await ClientProvider.Message<JsonResponse<TeamMatchDataResultDTO>>(request);
            // The status is checked before returning, so whatever Verify does with a non-success
            // code happens before the caller gets the DTO.
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);

            return result.Result;

        }

        /// <summary>
        /// 篮球比赛统计
        /// </summary>
        /// <param name="matchId"></param>
        /// <returns></returns>
        public async Task<BasketballMatchStatisticsResultDTO> LoadBasketballMatchStatistics(string matchId, string type)
        {
            // With no type the method returns at once without a network call, handing back a DTO
            // whose only populated member is a Status with Code 1.
            if (string.IsNullOrEmpty(type))
            {
                return new BasketballMatchStatisticsResultDTO()
                {
                    Status = new DTO.Status() { Code = 1 }
                };

            }
            // Uses the "getmatch" action under the "basketball" section, with type sent as
            // _sport_s_.
            var result = await Load<BasketballMatchStatisticsResultDTO>(matchId, "getmatch", type, "basketball");

            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);

            return result.Result;
        }

        /// <summary>
        /// 篮球球员技统计
        /// </summary>
        /// <param name="livecastId"></param>
        /// <returns></returns>
        public async Task<BasketballPlayerResultDTO> LoadBasketballPlayerStatistics(string livecastId, string type)
        {
            // Same early return as the match statistics method: an empty or null type yields a
            // Status with Code 1 and no request.
            if (string.IsNullOrEmpty(type))
            {
                return new BasketballPlayerResultDTO()
                {
                    Status = new DTO.Status() { Code = 1 }
                };
            }

            // The livecast id is sent as "id" with the "matchplayerstatics" action in the
            // "basketball" section.
            var result = await Load<BasketballPlayerResultDTO>(livecastId, "matchplayerstatics", type, "basketball");
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// 足球赛况统计
        /// </summary>
        /// <param name="matchId"></param>
        /// <returns></returns>
        public async Task<FootballTimelineResultDTO> LoadFootballTimeline(string matchId)
        {
            // Neither sportS nor sportT is passed, so the request goes to the default "livecast"
            // section with no _sport_s_ parameter.
            var result = await Load<FootballTimelineResultDTO>(matchId, "matchEvent");
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>           
        /// 足球阵容统计 
        /// </summary>
        /// <param name="livecastId"></param>
        /// <param name="datafrom">足球：cn </param>
        /// <returns></returns>
        public async Task<FootballTeamFirstPubResultDTO> LoadFootballFirstPub(string livecastId, string datafrom)
        {
            // datafrom becomes _sport_s_ only when non-empty, so an empty datafrom sends the
            // "matchlineup" request without a source.
            var result = await Load<FootballTeamFirstPubResultDTO>(livecastId, "matchlineup", datafrom, "football");
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// 足球球队技统计
        /// </summary>
        /// <param name="livecastId"></param>
        /// <param name="datafrom">足球：cn </param>
        /// <returns></returns>
        public async Task<FootballMatchStatisticsResultDTO> LoadFootballMatchStatistics(string livecastId, string datafrom)
        {

            var result = await Load<FootballMatchStatisticsResultDTO>(livecastId, "matchteamstatics", datafrom, "football");
            // A null response comes back to the caller as null rather than reaching Verify.
            if (result == null)
            {
                return null;
            }
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;

        }

        /// <summary>
        /// 网球球队比赛统计
        /// </summary>
        /// <param name="livecastId"></param>
        /// <param name="datafrom"></param>
        /// <returns></returns>
        public async Task<TennisMatchStatisticsResultDTO> LoadTennisMatchStatistics(string livecastId, string datafrom)
        {
            // Tennis shares the "getmatch" action with basketball and billiards; only the
            // _sport_t_ section ("tennis") tells them apart.
            var result = await Load<TennisMatchStatisticsResultDTO>(livecastId, "getmatch", datafrom, "tennis");
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// 台球球队统计
        /// </summary>
        /// <param name="livecastId"></param>
        /// <param name="datafrom"></param>
        /// <returns></returns>
        public async Task<BilliardMatchStatisticsResultDTO> LoadBilliardMatchStatistics(string livecastId, string datafrom)
        {
            // Same "getmatch" action, sent to the "billiard" section.
            var result = await Load<BilliardMatchStatisticsResultDTO>(livecastId, "getmatch", datafrom, "billiard");
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// 其他球种统计
        /// </summary>
        /// <param name="livecastId"></param>
        /// <returns></returns>
        public async Task<OtherMatchStatisticsResultDTO> LoadOtherMatchStatistics(string livecastId)
        {
            // Builds the parameters by hand because the extra "a" = "index" entry cannot be
            // expressed through the id-based Load overload.
            var dict = new Dictionary<string, object>();
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("_sport_t_", "common");
            dict.Add("_sport_a_", "getMatchHighSpeed");
            dict.Add("a", "index");
            dict.Add("id", livecastId);
            var result = await Load<OtherMatchStatisticsResultDTO>(dict);
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// Builds the standard parameter set for a single-id query. For example,
        /// Load&lt;T&gt;("42", "matchEvent") sends app_key, _sport_t_=livecast,
        /// _sport_a_=matchEvent and id=42. The request is marked IsCache and IsVerify.
        /// </summary>
        private async Task<JsonResponse<T>> Load<T>(string id, string sportA, string sportS = null, string sportT = "livecast")
        {
            var dict = new Dictionary<string, object>();
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("_sport_t_", sportT);
            dict.Add("_sport_a_", sportA);
            // _sport_s_ is added only for a non-empty sportS; a null or "" value omits the key
            // entirely instead of sending it empty.
            if (sportS != null && !string.IsNullOrEmpty(sportS))
            {
                dict.Add("_sport_s_", sportS);
            }
            dict.Add("id", id);

            var request = new RestRequest()
            {

                Url = BaseUrl.Site + "sports_all/client_api",
                Type = RestRequestType.Get,
                ParamDic = dict,
                IsCache = true,
                IsVerify = true
            };

            return await ClientProvider.Message<JsonResponse<T>>(request);
        }

        /// <summary>
        /// Sends the caller's dictionary unchanged, without setting IsCache or IsVerify, so callers
        /// must include app_key and the routing keys themselves.
        /// </summary>
        private async Task<JsonResponse<T>> Load<T>(Dictionary<string, object> dict)
        {
            var request = new RestRequest()
            {
                Url = BaseUrl.Site + "sports_all/client_api",
                Type = RestRequestType.Get,
                ParamDic = dict
            };

            return await ClientProvider.Message<JsonResponse<T>>(request);
        }
    }
}
