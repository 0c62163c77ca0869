/*
 * Loads an event's news page by page: each Load passes EventId, PubTime and a size of "20" to
 * EventNewsServices, then moves PubTime to the last returned item's CreatedateTime so the next
 * call continues after it.
 */
using Jalvabex.Sports.Domain.News.NewsList;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class EventNewsLoader : BaseNewsLoader
    {
        /// <summary>
        /// 赛事Id
        /// </summary>
        public string EventId { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="eventId">赛事Id</param>
        public EventNewsLoader(string eventId)
        {
            this.EventId = eventId;
            this.PubTime = "0";
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns></returns>
        public async override Task<List<NewsListItem>> Load()
        {
            List<NewsListItem> newsList = await new Domain.Services.Event.EventNewsServices().LoadEventNews(this.EventId, this.PubTime, "20");
            // On a null or empty result PubTime stays put, so a repeat call sends the same cursor.
            if (newsList != null && newsList.Count > 0)
            {
                this.PubTime = newsList[newsList.Count - 1].CreatedateTime;
            }
            return newsList;
        }
    }
}
