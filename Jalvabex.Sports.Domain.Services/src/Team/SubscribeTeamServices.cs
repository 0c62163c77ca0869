/*
 * Fetches the teams the user subscribes to from the remote match service and converts each DTO
 * into a TeamModel. It then has the shared TeamMatchServices instance attach match info to every
 * model before returning the list.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Team;
using Jalvabex.Sports.Server.Services.Match;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Team
{
    /// <summary>
    /// 功能:服务中心—我关注的球队服务
    /// </summary>
    public class SubscribeTeamServices
    {
        /// <summary>
        /// 远程调用服务
        /// </summary>
        private IMatchRestServices matchRest = Ioc<IMatchRestServices>.Create();
        /// <summary>
        /// 加载我关注的球队
        /// </summary>
        /// <returns></returns>
        public async Task <List<TeamModel>> LoadSubscribeTeam()
        {
           var result = await matchRest.LoadMySubscribeTeam();
            // An empty remote result makes the method return null rather than an empty list, so
            // callers must check for null.
            if (result.Length == 0)
            {
                return null;
            }
            else
            {
                var teamList = new List<TeamModel>();
                foreach (var item in result)
                {
                    teamList.Add(DTOToModelServices.SubscribeTeamDTOToModel(item));
                }
                // This call fills MatchInfo on the same TeamModel objects in place, so it must
                // finish before the list is returned.
                await TeamMatchServices.Instance.LoadTeamMatchInfo(teamList);
                return teamList;
            }
        }
    }
}
