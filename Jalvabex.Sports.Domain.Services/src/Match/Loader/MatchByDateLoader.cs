/*
 * Loads matches by date through the hot-match service call; future loads start from the date given
 * to the constructor, which ClearData leaves in place.
 */
using Jalvabex.Sports.Common.Log;
using Jalvabex.Sports.Domain.Match;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class MatchByDateLoader : AbstractMatchListLoader
    {   //初始化数据
        public MatchByDateLoader(string date)
        {
            LoadFutureDateBegin = date;
        }

        protected override async Task LoadByType()
        {
            this.MatchInfoList = await this.matchService.LoadMatchByHot(this.DateBegin, this.LoadDirect);
        }
    }
}
