/*
 * Loads one team's matches from DateBegin in the chosen direction; the future begin starts null
 * until a load moves it or ClearData resets it to today.
 */
using System.Threading.Tasks;
using Jalvabex.Sports.Common.Log;
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class MatchByTeamLoader : AbstractMatchListLoader
    {//初始化数据
        private string teamId;

        public MatchByTeamLoader(string teamId)
        {
            this.teamId = teamId;
        }

        protected override async Task LoadByType()
        {
            this.MatchInfoList = await this.matchService.LoadMatchByTeam(this.teamId,this.DateBegin,this.LoadDirect);
        }
    }
}
