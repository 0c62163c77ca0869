/*
 * Loads subscribed matches from LoadDirect, DateBegin and TimeBegin, then stores that same list
 * through MatchSubscribeServices.
 */
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Match;
using System;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class MatchBySubscribeLoader : AbstractMatchListLoader
    {
        /// <summary>
        /// 执行actual方法
        /// </summary>
        /// <returns></returns>
        protected override async Task LoadByType()
        {
            this.MatchInfoList = await this.matchService.LoadMatchBySubscribe(this.LoadDirect,this.DateBegin,this.TimeBegin);

            var storageServices = new MatchSubscribeServices();
            SubscribeMatchListModel subscribeModel = new SubscribeMatchListModel();
            subscribeModel.Matchs = this.MatchInfoList;

            // Awaited, so LoadByType finishes only after the save completes, and a failing save
            // fails the load.
            await storageServices.SaveStorageMatch(subscribeModel);
        }
    }
}
