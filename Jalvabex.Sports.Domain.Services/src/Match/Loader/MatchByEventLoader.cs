/*
 * Loads one event's matches from DateBegin in the chosen direction; on the first load only, an
 * empty result is retried toward the past.
 */
using System.Threading.Tasks;
using Jalvabex.Sports.Common.Log;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Server.Services;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class MatchByEventLoader : AbstractMatchListLoader
    {
        private string eventId;

        private bool isFirstLoad = true;

        public MatchByEventLoader(string eventid,string beginDate=null)
        {
            this.eventId = eventid;
            if(beginDate!=null)
            this.LoadFutureDateBegin = beginDate;
        }

        protected override async Task LoadByType()
        {
            this.MatchInfoList = await this.matchService.LoadMatchByEvent(this.eventId, this.DateBegin, this.LoadDirect);
            // The flag is cleared after the first load even when matches were found, so later
            // empty pages are returned without a retry.
            if (this.isFirstLoad && this.MatchInfoList.Count == 0)
            {
                this.MatchInfoList = await this.matchService.LoadMatchByEvent(this.eventId, this.DateBegin, HotMatchLoadDirect.Pass);
            }
            this.isFirstLoad = false;
        }
    }
}
