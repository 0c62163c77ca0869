/*
 * Loads hot matches from DateBegin in the direction passed to Load, with no further filter.
 */
using System.Threading.Tasks;
using Jalvabex.Sports.Common.Log;
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class MatchByHotLoader : AbstractMatchListLoader
    {
        protected async override Task LoadByType()
        {
            this.MatchInfoList = await this.matchService.LoadMatchByHot(this.DateBegin, this.LoadDirect);
        }
    }
}
