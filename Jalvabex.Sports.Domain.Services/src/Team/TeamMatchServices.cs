/*
 * Attaches match info to a list of teams with one remote request. A single static instance holds
 * the team REST service and a MatchServices converter. LoadTeamMatchInfo joins the team ids into
 * one comma-separated string, requests match info for all of them at once, then looks up each
 * team's entry by id and stores the converted model on that team.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Team;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.Server.DTO.Match.Info;
using Jalvabex.Sports.Server.DTO.Team.TeamMatch;
using Jalvabex.Sports.Server.Services.Team;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Team
{
    /// <summary>
    /// 球队比赛服务
    /// </summary>
    public class TeamMatchServices
    {
        /// <summary>
        /// 实例
        /// </summary>
        private static TeamMatchServices instance = new TeamMatchServices();

        /// <summary>
        /// 实例属性
        /// </summary>
        public static TeamMatchServices Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// 远程调用服务
        /// </summary>
        private ITeamRestServices teamRest = Ioc<ITeamRestServices>.Create();

        /// <summary>
        /// 比赛服务
        /// </summary>
        private MatchServices matchServices = new MatchServices();

       /// <summary>
       /// 加载球队比赛信息
       /// </summary>
       public async Task LoadTeamMatchInfo(List<TeamModel> teamList)
        {
            StringBuilder teamIdsStr = new StringBuilder();
            foreach (var item in teamList)
            {
                teamIdsStr.Append(item.Id);
                // Every id is followed by a comma, and the last one is cut off below. For example,
                // ids "3" and "7" build "3,7," and become "3,7".
                teamIdsStr.Append(",");
            }
            // An empty team list builds an empty string, so no remote request is made.
            if (teamIdsStr.Length == 0)
            {
                return;
            }
            string teamIds = teamIdsStr.ToString().Substring(0, teamIdsStr.Length - 1);
            var result= await teamRest.LoadTeamMatchInfo(teamIds);
            foreach (var item in teamList)
            {
                // Each team in the list is expected to have an entry in DataDic keyed by its own
                // id.
                MatchItemDTO dto = result.DataDic[item.Id];
                item.MatchInfo = matchServices.MatchDTOToModel(dto);
            }
         }
    }
}
