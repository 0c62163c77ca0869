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
                // The list is assigned before the awaits, so a concurrent call sees it non-null
                // but possibly still empty.
                homeTeam = new List<TeamModel>();
                var result = await teamRest.LoadHomeTeam();
                foreach (var key in result.DataDic.Keys)
                {
                    this.homeTeam.Add(DTOToModelServices.HomeTeamDTOToModel(result.DataDic[key]));
                }
                // Match info is loaded only for teams loaded here, not for ones added later.
                await TeamMatchServices.Instance.LoadTeamMatchInfo(this.homeTeam);
            }
            return this.homeTeam;
        }

        /// <summary>
        /// Does not update the cached list, so IsHomeTeam keeps returning the old answer until the
        /// cache is rebuilt.
        /// </summary>
        public async void SetHomeTeam(string teamId)
        {
            await teamRest.SetHomeTeam(teamId);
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
