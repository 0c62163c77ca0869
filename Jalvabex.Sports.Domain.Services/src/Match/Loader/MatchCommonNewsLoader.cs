/*
 * Pages a match's news by its LivecastId: each Load requests 20 items from PubTime, which starts
 * at "0", then moves PubTime to the last item's CreatedateTime.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.News.NewsList;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class MatchCommonNewsLoader : BaseNewsLoader
    {
        public MatchCommonNewsLoader(MatchInfoModel model)
            : base(model)
        {

        }

        public async override Task<List<NewsListItem>> Load()
        {
            List<NewsListItem> newsList= await new MatchNewsServices().LoadMatchNews(this.matchModel.LivecastId, this.PubTime, 20);
            // A null or empty page keeps the cursor unchanged.
            if (newsList != null && newsList.Count > 0)
            {
                this.PubTime = newsList[newsList.Count - 1].CreatedateTime;
            }
            return newsList;
        }
    }
}
