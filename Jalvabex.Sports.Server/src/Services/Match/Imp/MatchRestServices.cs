/*
 * Builds the query parameters for each match, news, vote, subscription and video call of a sports
 * client API and sends them through ClientProvider.Message as GET or POST RestRequests. Each call
 * hands the response status code and message to ClientProvider.Verify before it returns. Private
 * helpers do the shared work: LoadMatch for the hot, event and team match lists, LoadNews for
 * match and team news, and LoadMySubscribe for subscribed teams and matches. Public callers put
 * only their own keys into a fresh dictionary, and the helper adds the fixed ones, so no key may
 * be added twice because Dictionary.Add throws on a duplicate. The class holds no fields and reads
 * only the static values StringConstant.AppKey, BaseUrl.Site and CustomCache.TOKEN.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.Common;
using Jalvabex.Sports.Server.DTO.Match.Date;
using Jalvabex.Sports.Server.DTO.Match.Info;
using Jalvabex.Sports.Server.DTO.Match.Live;
using Jalvabex.Sports.Server.DTO.Match.News;
using Jalvabex.Sports.Server.DTO.Match.Subscribe;
using Jalvabex.Sports.Server.DTO.Match.Videos;
using Jalvabex.Sports.Server.DTO.Match.Vote;
using Newtonsoft.Json;
using Jalvabex.Sports.Domain.Common;
using System;

namespace Jalvabex.Sports.Server.Services.Match.Imp
{
    public class MatchRestServices : IMatchRestServices
    {
        /// <summary>
        /// Only the action value hotMatches sets the hot list apart from the event and team
        /// loaders; beginDate and direct pass unchanged to LoadMatch.
        /// </summary>
        public async Task<MatchResultDTO> LoadMatchsByHot(string beginDate, HotMatchLoadDirect direct)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("_sport_a_", "hotMatches");
            return await LoadMatch(beginDate, direct, dict);
        }

        /// <summary>
        /// Sends eventId under the key l_type with the shared typeMatches action; LoadMatchsByTeam
        /// uses the same action with team_id in place of l_type.
        /// </summary>
        public async Task<MatchResultDTO> LoadMatchsByEvent(string eventId, string beginDate, HotMatchLoadDirect direct)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("_sport_a_", "typeMatches");
            dict.Add("l_type", eventId);
            return await LoadMatch(beginDate, direct, dict);
        }

        public async Task<MatchResultDTO> LoadMatchsByTeam(string teamId, string beginDate, HotMatchLoadDirect direct)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("_sport_a_", "typeMatches");
            dict.Add("team_id", teamId);
            return await LoadMatch(beginDate, direct, dict);
        }

        /// <summary>
        /// Adds the keys that all three match lists share to the caller's dictionary, changing it
        /// in place. A caller that had already put app_key, __version__, __os__, _sport_t_, begin
        /// or direct into it would make Dictionary.Add throw ArgumentException. A null beginDate
        /// leaves begin out of the request.
        /// </summary>
        private async Task<MatchResultDTO> LoadMatch(string beginDate, HotMatchLoadDirect direct, Dictionary<string, object> dict)
        {
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("__version__", "2.8.1.0");
            dict.Add("__os__", "android");
            dict.Add("_sport_t_", "livecast");
            if (beginDate != null)
            {
                dict.Add("begin", beginDate);
            }
            // The server knows two directions, topre and tofull; toNull and Full send none.
            var wireDirect = WireDirect(direct);
            if (wireDirect != null)
            {
                dict.Add("direct", wireDirect);
            }

            RestRequest request = new RestRequest()
            {
                Url = BaseUrl.Site + "sports_all/client_api",
                Type = RestRequestType.Get,
                ParamDic = dict,
                IsCache = false
            };

            // Verify reads rsp.Result.Status, so a response whose Result or Status is null ends in
            // a NullReferenceException before Verify runs.
            JsonResponse<MatchResultDTO> rsp = await ClientProvider.Message<JsonResponse<MatchResultDTO>>(request);
            ClientProvider.Verify(rsp.Result.Status.Code, rsp.Result.Status.Msg);

            return rsp.Result;
        }


        /// <summary>
        /// Translates the client's direction into a server word. For example, Pass and toBefore
        /// both give "topre", and GetNext gives "tofull". Any member outside the two case lists
        /// reaches default and returns null, which LoadMatch treats as leaving the direct key out.
        /// </summary>
        private static string WireDirect(HotMatchLoadDirect direct)
        {
            switch (direct)
            {
                case HotMatchLoadDirect.topre:
                case HotMatchLoadDirect.Pass:
                case HotMatchLoadDirect.toBefore:
                    return "topre";
                case HotMatchLoadDirect.tofull:
                case HotMatchLoadDirect.Future:
                case HotMatchLoadDirect.GetNext:
                    return "tofull";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Requests per-date match counts between beginDate and endDate. Unlike LoadMatch, both
        /// dates are added even when null, and no version, OS or cache keys are set.
        /// </summary>
        public async Task<MatchDateResultDTO> LoadMatchsDate(string beginDate, string endDate)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("_sport_t_", "livecast");
            dict.Add("_sport_a_","dateMatchCount");
            dict.Add("begindate", beginDate);
            dict.Add("enddate", endDate);

            RestRequest request = new RestRequest()
            {
                Url = BaseUrl.Site + "sports_all/client_api",
                Type = RestRequestType.Get,
                ParamDic = dict
            };

            JsonResponse<MatchDateResultDTO> rsp = await ClientProvider.Message<JsonResponse<MatchDateResultDTO>>(request);
            ClientProvider.Verify(rsp.Result.Status.Code, rsp.Result.Status.Msg);

            return rsp.Result;
        }


        /// <summary>
        /// pageSize goes out as num, converted to a string. nolink is always sent as "0".
        /// </summary>
        public async Task<MatchLiveResultDTO> LoadMatchLives(string matchId, int pageSize, int order, string orderid = null)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("_sport_t_", "livecast");
            dict.Add("_sport_a_", "livelog");
            dict.Add("id", matchId);
            dict.Add("num", pageSize.ToString());
            // order and orderid go out only as a pair. An order of 0 or a null orderid drops both,
            // so a call such as (id, 20, 0) asks for the log with no ordering keys. order is
            // stored as an int, not a string.
            if (order != 0 && orderid != null)
            {
                dict.Add("order", order);
                dict.Add("orderid", orderid);
            }
            dict.Add("nolink", "0");

            RestRequest request = new RestRequest()
            {
                Url = BaseUrl.Site + "sports_all/client_api",
                Type = RestRequestType.Get,
                ParamDic = dict
            };

            JsonResponse<MatchLiveResultDTO> rsp = await ClientProvider.Message<JsonResponse<MatchLiveResultDTO>>(request);
            ClientProvider.Verify(rsp.Result.Status.Code, rsp.Result.Status.Msg);
            return rsp.Result;
        }


        /// <summary>
        /// Match news and team news differ only in the key that names the subject, match_id or
        /// team_id. The rest of the request comes from LoadNews.
        /// </summary>
        public async Task<MatchNewsResultDTO> LoadMatchNews(string livecastId, string lastNewsTime, int pageSize)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("match_id", livecastId);
            return await LoadNews(lastNewsTime, pageSize, dict);
        }

        public async Task<MatchNewsResultDTO> LoadTeamNews(string teamId, string lastNewsTime,int pageSize)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("team_id", teamId);
            return await LoadNews(lastNewsTime, pageSize, dict);
        }

        /// <summary>
        /// Adds len, the optional pub_time and the fixed news_type, level and zt filters to the
        /// caller's dictionary. It then sends the request to the news endpoint with IsVerify set
        /// and IsCache off.
        /// </summary>
        private async Task<MatchNewsResultDTO> LoadNews(string lastNewsTime, int pageSize, Dictionary<string, object> dict)
        {
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("len", pageSize.ToString());
            // The first page has no time yet: like "begin" in LoadMatch, a null time is left out.
            if (lastNewsTime != null)
            {
                dict.Add("pub_time", lastNewsTime);
            }
            dict.Add("news_type", "2,3");
            dict.Add("level", "2,3");
            dict.Add("zt", "1");
            RestRequest request = new RestRequest()
            {
                Url = BaseUrl.Site + "sports_client/news",
                Type = RestRequestType.Get,
                ParamDic = dict,
                IsCache = false,
                IsVerify = true
            };

            JsonResponse<MatchNewsResultDTO> rsp = await ClientProvider.Message<JsonResponse<MatchNewsResultDTO>>(request);
            ClientProvider.Verify(rsp.Result.Status.Code, rsp.Result.Status.Msg);
            return rsp.Result;
        }



        /// <summary>
        /// Fetches the vote result for matchId from get_vote and returns it after the status check.
        /// </summary>
        public async Task<TeamVoteResultDTO> LoadTeamVote(string matchId)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("match_id", matchId);

            RestRequest request = new RestRequest()
            {
                Url = BaseUrl.Site + "sports_client/get_vote",
                Type = RestRequestType.Get,
                ParamDic = dict
            };

            JsonResponse<TeamVoteResultDTO> rsp = await ClientProvider.Message<JsonResponse<TeamVoteResultDTO>>(request);
            ClientProvider.Verify(rsp.Result.Status.Code, rsp.Result.Status.Msg);
            return rsp.Result;
        }


        /// <summary>
        /// The response is read only for its status, and nothing is returned to the caller.
        /// </summary>
        public async Task VoteTeam(string matchId, TeamEnum team)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("match_id", matchId);
            // TeamEnum has aliases, so the wire name is spelled out rather than taken from ToString.
            dict.Add("vote", team == TeamEnum.host ? "host" : "visit");

            RestRequest request = new RestRequest()
            {
                Url = BaseUrl.Site + "sports_client/vote",
                Type = RestRequestType.Get,
                ParamDic = dict
            };

            JsonResponse<CommonResultDTO> rsp = await ClientProvider.Message<JsonResponse<CommonResultDTO>>(request);
            ClientProvider.Verify(rsp.Result.Status.Code, rsp.Result.Status.Msg);
        }


        /// <summary>
        /// Registers or removes a push subscription with a POST to a fixed absolute URL, not one
        /// built on BaseUrl.Site. flag and type are sent through Convert.ToInt32 as their numeric
        /// enum values, so renumbering SubscribeFlagEnum or SubscribeTypeEnum changes what the
        /// server receives.
        /// </summary>
        public async Task AddOrCancelSubscribe(SubscribeFlagEnum flag, SubscribeTypeEnum type, string id, string leagueType = null)
        {
            var dict = new Dictionary<string, object>();

            dict.Add("format", "json");
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("flag", Convert.ToInt32(flag));
            dict.Add("token", CustomCache.TOKEN);
            dict.Add("type", Convert.ToInt32(type));
            dict.Add("appid", "201");
            dict.Add("device_type", "3");

            // A match is sent by its id; a team by its id and league.
            if (type == SubscribeTypeEnum.Match)
            {
                dict.Add("match_id", id);
            }
            else
            {
                dict.Add("team_id", id);
                // A null leagueType is sent as an empty string, so every non-match subscription
                // carries a league_type key.
                dict.Add("league_type", leagueType ?? string.Empty);
            }

            RestRequest request = new RestRequest()
            {
                Url = "http://client.mix.example/sports_push/reg",
                Type = RestRequestType.Post,
                ParamDic = dict,
                IsVerify = true
            };

            JsonResponse<CommonResultDTO> rsp = await ClientProvider.Message<JsonResponse<CommonResultDTO>>(request);
            ClientProvider.Verify(rsp.Result.Status.Code, rsp.Result.Status.Msg);
        }


        /// <summary>
        /// Uses type "1" with toNull and no date or time, so LoadMySubscribe sends status "0", date
        /// "0" and time "0". Only the Team array of the response data is returned.
        /// </summary>
        public async Task<SubscribeTeamItemDTO[]> LoadMySubscribeTeam()
        {
            var rsp = await LoadMySubscribe("1", HotMatchLoadDirect.toNull, null, null);
            return rsp.Data.Team;
        }


        /// <summary>
        /// Uses type "2". The subscribed matches are wrapped in a new MatchResultDTO, the type the
        /// other match loaders return, and only its Data is assigned here.
        /// </summary>
        public async Task<MatchResultDTO> LoadMySubscribeMatch(HotMatchLoadDirect direct, string date, string time)
        {
            var rsp = await LoadMySubscribe("2", direct, date, time);

            var ret = new MatchResultDTO();
            ret.Data = rsp.Data.Match;

            return ret;
        }

        /// <summary>
        /// As its two callers use it, type "1" asks for subscribed teams and "2" for subscribed
        /// matches. direct, date and time are turned into the status, date and time keys below.
        /// </summary>
        private async Task<SubscribeResultDTO> LoadMySubscribe(string type, HotMatchLoadDirect direct ,string date,string time)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("token", CustomCache.TOKEN);
            dict.Add("appid", "201");
            dict.Add("format", "json");
            dict.Add("type", type);

            // Maps direction to status: toNull gives "0", toBefore and Pass give "1", and every
            // other value gives "3".
            if (direct == HotMatchLoadDirect.toNull)
            {
                dict.Add("status", "0");
            }
            else if (direct == HotMatchLoadDirect.toBefore || direct == HotMatchLoadDirect.Pass)
            {
                dict.Add("status", "1");
            }
            else
            {
                dict.Add("status", "3");
            }

            // A null or empty date or time is sent as "0" instead of being left out, so both keys
            // are always present. For example, LoadMySubscribeTeam sends date "0" and time "0".
            if (string.IsNullOrEmpty(date))
            {
                dict.Add("date", "0");
            }
            else
            {
                dict.Add("date", date);
            }

            if (string.IsNullOrEmpty(time))
            {
                dict.Add("time", "0");
            }
            else
            {
                dict.Add("time", time);
            }

            RestRequest request = new RestRequest()
            {
                Url = BaseUrl.Site + "sports_client/attentions",
                Type = RestRequestType.Get,
                ParamDic = dict,
                IsCache = false
            };

            JsonResponse<SubscribeResultDTO> rsp = await ClientProvider.Message<JsonResponse<SubscribeResultDTO>>(request);
            ClientProvider.Verify(rsp.Result.Status.Code, rsp.Result.Status.Msg);
            return rsp.Result;
        }


        /// <summary>
        /// Passes livecastId, videourl and ifRotateVideo through unchanged, null included. The
        /// request goes to the video list endpoint with IsVerify set.
        /// </summary>
        public async Task<MatchVideosResultDTO> LoadMatchVideos(string livecastId, string videourl, string ifRotateVideo)
        {
            var dict = new Dictionary<string, object>();
            dict.Add("app_key", StringConstant.AppKey);
            dict.Add("match_id", livecastId);
            dict.Add("url", videourl);
            dict.Add("if_rotate_video", ifRotateVideo);

            RestRequest request = new RestRequest()
            {
                Url = BaseUrl.Site + "premierleague/videolist",
                Type = RestRequestType.Get,
                ParamDic = dict,
                IsVerify = true
            };

            JsonResponse<MatchVideosResultDTO> rsp = await ClientProvider.Message<JsonResponse<MatchVideosResultDTO>>(request);
            ClientProvider.Verify(rsp.Result.Status.Code, rsp.Result.Status.Msg);
            return rsp.Result;
        }
        
    }
}
