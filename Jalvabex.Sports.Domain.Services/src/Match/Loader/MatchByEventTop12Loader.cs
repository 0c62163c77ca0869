/*
 * Loads an event's matches through the shared match service and keeps at most the first 12.
 */
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    /// <summary>
    /// 赛事内赛程赛果12场
    /// </summary>
    public class MatchByEventTop12Loader : AbstractMatchListLoader
    {
        private string eventId = "";

        public MatchByEventTop12Loader(string eventid, string beginDate = null)
        {
            this.eventId = eventid;
            // A null beginDate leaves LoadFutureDateBegin as it was.
            if (beginDate != null)
            {
                this.LoadFutureDateBegin = beginDate;
            }
        }

        protected override async Task LoadByType()
        {
            this.MatchInfoList = await this.matchService.LoadMatchByEvent12(this.eventId);

            // Drops items from the end, so order is kept; 15 matches become the first 12.
            while (this.MatchInfoList.Count > 12)
            {
                this.MatchInfoList.RemoveAt(this.MatchInfoList.Count - 1);
            }
        }
    }
}
