using Jalvabex.Sports.Domain.News.Details;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.Domain.News.Pic;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Server.Services.News
{
    public interface INewsRestServices
    {
        /// <summary>
        /// 加载新闻图集内容
        /// </summary>
        /// <param name="sid">网页的id由“sid”(内部代码)和symbol（球讯编码）组成，以“-”分隔｡</param>
        /// <param name="albumId"></param>
        /// <returns></returns>
        Task<PictureNews> LoadNewsPicsAsync(string sid, string albumId);

        /// <summary>
        /// 新版起加载的新闻详细信息列表，较之前的版本，支持新闻的不同类型的新闻展示
        /// </summary>
        /// <param name="newsUrl">新闻的RuasterId。</param>
        /// <returns></returns>
        Task<List<NewsDetail>> LoadNewsDetailAsync(string newsUrl);

        /// <summary>
        /// 根据日期查询新闻的列表， 可实现分页查询
        /// </summary>
        /// <param name="page">起始页数。表示起始请求数据的页数，如起始页面为1。</param>
        /// <param name="len">页长度。表示收到返回的一条数据条数，默认为20，无限制。</param>
        /// <param name="newsType">新闻所属的频道，可进行过滤查询。默认查询推荐新闻。</param>
        /// <returns></returns>
        Task<IList<NewsListItem>> LoadNewsListAsync(int page, int len = 20, string newsType = "");

        /// <summary>
        /// 加载视频集合
        /// </summary>
        /// <param name="newsUrl"></param>
        /// <returns></returns>
        Task<IList<NewsListItem>> LoadVideoCollectionListAsync(string newsUrl);

        /// <summary>
        /// 加载专题新闻
        /// </summary>
        /// <param name="page"></param>
        /// <param name="topicType"></param>
        /// <returns></returns>
        Task<IList<NewsListItem>> LoadTopicNewsListAsync(int page, string topicType);
    }
}
