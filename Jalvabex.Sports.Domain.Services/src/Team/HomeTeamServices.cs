using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Common;
using Jalvabex.Sports.Domain.Team;
using Jalvabex.Sports.Server.Services.Team;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Team
{
    public class HomeTeamServices
    {
        /// <summary>
        /// Single shared instance, so the loaded home team list is shared app-wide.
        /// </summary>
        private static HomeTeamServices instance = new HomeTeamServices();

        public static HomeTeamServices Instance { get { return HomeTeamServices.instance; } }

        private List<TeamModel> homeTeam;

        private ITeamRestServices teamRest = Ioc<ITeamRestServices>.Create();

        /// <summary>
        /// Loads once and caches; later calls return the same list without a server request.
        /// </summary>
        public async Task<List<TeamModel>> GetHomeTeam()
        {
            if (this.homeTeam == null)
            {
                // The list is kept only once it is loaded, so a failed load is tried again and a
                // concurrent call loads its own list rather than seeing a half-filled one.
                var teams = new List<TeamModel>();
                var result = await teamRest.LoadHomeTeam();
                foreach (var key in result.DataDic.Keys)
                {
                    teams.Add(DTOToModelServices.HomeTeamDTOToModel(result.DataDic[key]));
                }
                // Match info is loaded only for teams loaded here, not for ones added later.
                await TeamMatchServices.Instance.LoadTeamMatchInfo(teams);
                this.homeTeam = teams;
            }
            return this.homeTeam;
        }

        /// <summary>
        /// Drops the cached list, so the next read loads the new home team.
        /// </summary>
        public async Task SetHomeTeam(string teamId)
        {
            await teamRest.SetHomeTeam(teamId);
            this.homeTeam = null;
        }

        /// <summary>
        /// Ensures the cache is loaded, then compares ids with ordinal string equality.
        /// </summary>
        public async Task<bool> IsHomeTeam(string teamId)
        {
            await GetHomeTeam();
            foreach (var team in this.homeTeam)
            {
                if (team.Id == teamId)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
