/*
 * Base type for the news loaders: subclasses override Load to fetch a list and may advance
 * PubTime, the cursor passed on each call. This Load itself returns null.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.News.NewsList;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public class BaseNewsLoader
    {
        protected MatchInfoModel matchModel;

        /// <summary>
        /// 发布时间
        /// </summary>
        public string PubTime
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves matchModel and PubTime null.
        /// </summary>
        public BaseNewsLoader()
        { 
        }

        public BaseNewsLoader(MatchInfoModel model)
        {
            this.matchModel = model;
            this.PubTime = "0";
        }

        public async virtual Task<List<NewsListItem>> Load()
        { 
            return null;
        }
    }
}
