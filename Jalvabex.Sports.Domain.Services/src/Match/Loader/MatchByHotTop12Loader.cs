/*
 * Loads hot matches from DateBegin in LoadDirect's direction and trims the list to its first 12.
 */
using System.Threading.Tasks;
using System;
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    /// <summary>
    /// 热门赛程赛果12场
    /// </summary>
    public class MatchByHotTop12Loader : AbstractMatchListLoader
    {
        protected override async Task LoadByType()
        {
            this.MatchInfoList = await this.matchService.LoadMatchByHot(this.DateBegin,this.LoadDirect);

            // Removes from the tail until 12 remain; a list of 12 or fewer is left as is.
            while (this.MatchInfoList.Count > 12)
            {
                this.MatchInfoList.RemoveAt(this.MatchInfoList.Count - 1);
            }
        }
    }
}
