/*
 * Loads news for a topic page in one of two modes, chosen by the content type in its page
 * parameters: a video collection fetched once, or topic news fetched page by page. SetPageParams
 * must run before LoadData, which reads the parameters without a null check. InitData makes the
 * next load count as a first load again.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.News.NewsList;
using static Jalvabex.Sports.UI.Views.NewsPage.List.TopicNewsPage;

namespace Jalvabex.Sports.UI.ViewModels.NewsViewModels.List
{
    public class SharedTopicNewsViewModel : SharedHomeNewsViewModel
    {
        private PageParams pageParams;
        private bool isRefresh = true;
        public override async Task<IList<NewsListItem>> LoadData()
        {
            if (pageParams.Type == NewsContentType.VideoCls)
            {
                // The collection comes whole with the first load; a footer load adds nothing.
                if (!isRefresh)
                {
                    return new List<NewsListItem>();
                }
                IList<NewsListItem> result = await NormalWarning.DoBusyWork(async () =>
                {
                    return await newsServices.LoadVideoCollectionListAsync(pageParams.Param);
                }, null, isRefresh);
                isRefresh = false;
                return result;
            }
            else if (pageParams.Type == NewsContentType.TopicPhotoCls || pageParams.Type == NewsContentType.PersonalTopic)
            {
                // The counter is incremented before the request, so after InitData the first call
                // asks for page 1. A request that fails still advances the counter.
                this.pageIndex++;
                IList<NewsListItem> result = await newsServices.LoadTopicNewsListAsync(this.pageIndex, pageParams.Param);
                // InitData sets isRefresh back to true.
                isRefresh = false;
                return result;
            }
            // Any other content type yields null, not an empty list.
            return null;
        }

        public override void InitData()
        {
            base.InitData();
            this.isRefresh = true;
        }

        public override void SetPageParams(object pageParams)
        {
            // The cast is unchecked, so an argument of any other type throws here.
            this.pageParams = (PageParams)pageParams;
        }
    }
}
