/*
 * Loads a team's news page by page: each Load passes TeamId, PubTime and a size of 20 to
 * LoadTeamNews, then moves PubTime to the last returned item's CreatedateTime for the next call.
 */
using Jalvabex.Sports.Domain.News.NewsList;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class TeamNewsLoader : BaseNewsLoader
    {
        /// <summary>
        /// 球队Id
        /// </summary>
        public string TeamId { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="teamId">球队Id</param>
        public TeamNewsLoader(string teamId)
        {
            this.TeamId = teamId;
            // Sets the first-page cursor, which the parameterless base constructor leaves null.
            this.PubTime = "0";
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns></returns>
        public async override Task<List<NewsListItem>> Load()
        {
            List<NewsListItem> newsList= await new MatchNewsServices().LoadTeamNews(this.TeamId, this.PubTime, 20);
            // A null or empty page leaves PubTime unchanged.
            if (newsList != null && newsList.Count > 0)
            {
                this.PubTime = newsList[newsList.Count - 1].CreatedateTime;
            }
            return newsList;
        }
    }
}
