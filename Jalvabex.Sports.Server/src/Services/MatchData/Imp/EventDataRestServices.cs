/*
 * Fetches sports ranking data from one remote endpoint: NBA and CBA team rankings, NBA player
 * rankings, football team and player rankings, and tennis player rankings. Each public method
 * calls the private Load with a sport, a data source, an action, an optional type and optional
 * extra parameters. Load merges these with the app key and sends one GET request through
 * ClientProvider.Message. Each public method then passes the response's status code and message to
 * ClientProvider.Verify before returning the inner Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.NBA;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.NBA;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.CBA;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.Football;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Football;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Tennis;

namespace Jalvabex.Sports.Server.Services.MatchData.Imp
{
    /// <summary>
    /// 赛事相关网络请求服务
    /// </summary>
    public class EventDataRestServices : IEventDataRestServices
    {
        /// <summary>
        /// NBA球队排名请求.
        /// </summary>
        public async Task<NBATeamRankingResultDTO> LoadNBATeamRankingData()
        {
            // "seed" is sent as the type parameter, and no extra parameters are added.
            var result = await Load<NBATeamRankingResultDTO>("basketball", "nba", "teamorder", "seed");
            // Result and its Status are read without null checks, so the response must carry both.
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// NBA个人数据排名请求Web接口.
        /// </summary>
        public async Task<NBAPlayerRankingResultDTO> LoadNBAPlayerRankingData(string category)
        {
            // The caller's category is sent as given, and start 0 and end 5 bound the ranked range
            // requested.
            var result = await Load<NBAPlayerRankingResultDTO>("basketball", "nba", "playerorder", "place", new Dictionary<string, object> { { "category", category }, { "start", 0 }, { "end", 5 } });
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// CBA球队排名请求.
        /// </summary>
        public async Task<CBATeamRankingResultDTO> LoadCBATeamRankingData()
        {
            // With no type and no extra parameters, only the four base parameters are sent.
            var result = await Load<CBATeamRankingResultDTO>("basketball", "cba", "teamorder");
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// 数据中心-足球-球队排名聚合WEB接口.
        /// </summary>
        /// <param name="eventId">赛事ID.</param>
        public async Task<FootballTeamRankingResultDTO> LoadFootballTeamRankingData(string eventId)
        {
            // The event ID travels in the type parameter; if it is null, Load leaves the type key
            // out.
            var result = await Load<FootballTeamRankingResultDTO>("football", "opta", "teamorder", eventId, new Dictionary<string, object> { { "use_type", "group" } });
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// 数据中心-足球-球员排名聚合WEB接口.
        /// </summary>
        public async Task<FootballPlayerRankingResultDTO> LoadFootballPlayerRankingData(string type, string eventId)
        {
            // The caller's type goes out as "item", not as "type", because the type slot already
            // holds the event ID.
            var result = await Load<FootballPlayerRankingResultDTO>("football", "opta", "playerorder", eventId, new Dictionary<string, object> { { "item", type }, { "limit", 5 } });
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// 网球个人排名请求Web接口.
        /// </summary>
        ///  <param name="country">球员国家.</param>
        public async Task<TennisPlayerRankingResultDTO> LoadTennisPlayerRankingData(string category, string country)
        {
            // Type is null, so no type key is sent; a null category or country is still sent,
            // because Load checks only whether the dictionary itself is null.
            var result = await Load<TennisPlayerRankingResultDTO>("tennis", "bet007_tennis", "playerorder", null, new Dictionary<string, object> { { "start", 0 }, { "end", 10 }, { "category", category }, { "country", country } });
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        /// 公共请求方法.
        /// </summary>
        private async Task<JsonResponse<T>> Load<T>(string _sport_t_, string _sport_s_, string _sport_a_, string type = null, Dictionary<string, object> morePara = null)
        {
            // These four keys are present on every request.
            var paramData = new Dictionary<string, object>
            {
                {"app_key", StringConstant.AppKey},
                {"_sport_t_",  _sport_t_},
                {"_sport_s_",  _sport_s_},
                {"_sport_a_",  _sport_a_},
            };

            if (type != null)
            {
                paramData.Add("type", type);
            }

            // Dictionary.Add throws on a duplicate key, so morePara must not repeat app_key, any
            // _sport_ key, or type when a type was given.
            if (morePara != null)
            {
                foreach (var key in morePara.Keys)
                {
                    paramData.Add(key, morePara[key]);
                }
            }

            var reqp = new RestRequest
            {
                Url = BaseUrl.Site + "sports_all/client_api",
                Type = RestRequestType.Get,
                ParamDic = paramData
            };

            // The response is returned without verification; each public caller checks its status
            // itself.
            return await ClientProvider.Message<JsonResponse<T>>(reqp);
        }
    }
}
