/*
 * Sends team-related GET requests to the sports backend and unwraps the typed replies. Each
 * request method builds a parameter dictionary that starts with StringConstant.AppKey. It wraps
 * that dictionary in a RestRequest whose URL is BaseUrl.Site plus an endpoint path. It then awaits
 * ClientProvider.Message to receive a JsonResponse of the matching DTO. Five of these methods pass
 * the reply's status code and message to ClientProvider.Verify before finishing, while
 * LoadHomeTeamExp returns without that check. The methods share no instance state and need no call
 * order.
 */
using Jalvabex.Sports.Domain.Common;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.Common;
using Jalvabex.Sports.Server.DTO.Team.HomeTeam;
using Jalvabex.Sports.Server.DTO.Team.HomeTeamExp;
using Jalvabex.Sports.Server.DTO.Team.HomeTeamRank;
using Jalvabex.Sports.Server.DTO.Team.Players.CBATeamPlayers;
using Jalvabex.Sports.Server.DTO.Team.Players.FootballTeamPlayers;
using Jalvabex.Sports.Server.DTO.Team.Players.NBATeamPlayers;
using Jalvabex.Sports.Server.DTO.Team.TeamMatch;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Server.Services.Team.Imp
{
    /// <summary>
    /// Has no fields, so every call reads the static settings (AppKey, Site, TOKEN) afresh at the
    /// moment it runs.
    /// </summary>
    public class TeamRestServices : ITeamRestServices
    {
        /// <summary>
        ///     查询球队赛程
        /// </summary>
        public async Task<TeamMatchResultDTO> LoadTeamMatchInfo(string teamIds)
        {
            // teamIds is put in the dictionary unchanged under the key team_id, with no splitting
            // or validation.
            var paramDic = new Dictionary<string, object>
            {
                {"app_key", StringConstant.AppKey},
                {"team_id", teamIds}
            };

            var msg = new RestRequest
            {
                Url = BaseUrl.Site + "sports_client/team_match",
                Type = RestRequestType.Get,
                ParamDic = paramDic
            };
            // Message is awaited with the target type JsonResponse of TeamMatchResultDTO. The
            // payload is read from result.Result, and its Status carries the code and message used
            // next.
            var result = await ClientProvider.Message<JsonResponse<TeamMatchResultDTO>>(msg);
            // The status is checked before returning, so the caller only receives the DTO after
            // Verify has accepted its code.
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        ///     设置主队
        /// </summary>
        /// <param name="teamId">球队ID</param>
        public async Task SetHomeTeam(string teamId)
        {
            // This endpoint expects the key spelled teamid, not the team_id used by the schedule
            // request, so each method's key spelling must match its own endpoint. deviceid is
            // taken from CustomCache.TOKEN at call time.
            var paramDic = new Dictionary<string, object>
            {
                {"app_key", StringConstant.AppKey},
                {"teamid", teamId},
                {"deviceid", CustomCache.TOKEN },
                {"uid", "微博登录uid"},
                {"token", "微博accesstoken"}
            };

            var msg = new RestRequest
            {
                Url = BaseUrl.Site + "sports_uc/sethometeam",
                Type = RestRequestType.Get,
                ParamDic = paramDic
            };
            // The reply is parsed only as CommonResultDTO for its status. The method returns
            // nothing, so success is signalled by the task completing after Verify.
            var result = await ClientProvider.Message<JsonResponse<CommonResultDTO>>(msg);
            //检查业务系统是否处理成功，如果不成功直接抛出异常
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
        }

        /// <summary>
        ///     获取主队列表
        /// </summary>
        public async Task<HomeTeamResultDTO> LoadHomeTeam()
        {
            // Carries no team id, only the app key and uid, unlike the other team requests.
            var paramDic = new Dictionary<string, object>
            {
                { "app_key", StringConstant.AppKey },
                { "uid", "微博登录uid"}
            };

            var msg = new RestRequest
            {
                Url = BaseUrl.Site + "sports_uc/getHomeTeam",
                Type = RestRequestType.Get,
                ParamDic = paramDic
            };
            var result = await ClientProvider.Message<JsonResponse<HomeTeamResultDTO>>(msg);
            //检查业务系统是否处理成功，如果不成功直接抛出异常
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }

        /// <summary>
        ///     加载球队经验
        /// </summary>
        /// <param name="teamId">球队id</param>
        public async Task<HomeTeamExpResultDTO> LoadHomeTeamExp(string teamId)
        {
            // The endpoint path interface/exp/get_user_exp travels as the anu parameter, while the
            // request URL itself is sports_client/exp. The appid and sign values are sent exactly
            // as written.
            var paramDic = new Dictionary<string, object>
            {
                { "app_key", StringConstant.AppKey },
                {"anu", "interface/exp/get_user_exp" },
                {"user_id", "微博登录uid" },
                {"team_id", teamId },
                {"appid", "YOUR_APP_ID" },
                {"sign", "加密" }
            };

            var msg = new RestRequest
            {
                Url = BaseUrl.Site + "sports_client/exp",
                Type = RestRequestType.Get,
                ParamDic = paramDic
            };
            // No Verify call follows, so a failure status comes back inside the returned DTO and
            // callers must inspect Status themselves.
            var result = await ClientProvider.Message<JsonResponse<HomeTeamExpResultDTO>>(msg);
            return result.Result;
        }

        /// <summary>
        ///     加载球队在球会的排名
        /// </summary>
        /// <param name="teamId">球队id</param>
        public async Task<HomeTeamRankResultDTO> LoadHomeTeamRank(string teamId)
        {
            // Uses the same teamid key spelling as SetHomeTeam and SignHomeTeam.
            var paramDic = new Dictionary<string, object>
            {
                { "app_key", StringConstant.AppKey },
                { "teamid", teamId }
            };

            var msg = new RestRequest
            {
                Url = BaseUrl.Site + "sports_uc/singleHometeamRank",
                Type = RestRequestType.Get,
                ParamDic = paramDic
            };
            var result = await ClientProvider.Message<JsonResponse<HomeTeamRankResultDTO>>(msg);

            // Same check as the other methods; the rank DTO is returned only once Verify has
            // accepted its status.
            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
            return result.Result;
        }


        /// <summary>
        ///     球队签到
        /// </summary>
        /// <param name="teamId">球队id</param>
        public async Task SignHomeTeam(string teamId)
        {
            // type is fixed at the string 2 for every sign-in; only teamId varies between calls.
            var paramDic = new Dictionary<string, object>
            {
                { "app_key", StringConstant.AppKey },
                { "teamid",teamId },
                { "type","2" },
                { "uid", "微博登录uid" },
                { "token", "微博accesstoken" }
            };

            var msg = new RestRequest
            {
                Url = BaseUrl.Site + "sports_uc/signinHomeTeam",
                Type = RestRequestType.Get,
                ParamDic = paramDic
            };
            // As in SetHomeTeam, the parsed reply is used only for Verify and its other contents
            // are discarded.
            var result = await ClientProvider.Message<JsonResponse<CommonResultDTO>>(msg);

            ClientProvider.Verify(result.Result.Status.Code, result.Result.Status.Msg);
        }


        /// <summary>
        ///     推荐足球队名单
        /// </summary>
        public async Task<FootballTeamPlayersResultDTO> LoadFootBallTeamPlayers(string teamId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        ///     推荐CBA队名单
        /// </summary>
        public async Task<CBATeamPlayerResultDTO> LoadCBATeamPlayers(string teamId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        ///     推荐NBA队名单
        /// </summary>
        public async Task<NBATeamPlayerResultDTO> LoadNBATeamPlayers(string teamId)
        {
            throw new NotSupportedException();
        }
    }
}
