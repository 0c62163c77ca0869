/*
 * Loads comments from the comment REST service for the id and type that InitData stores, so
 * InitData must run first. RefreshData restarts at page 1 and rebuilds CommentCategoris as an
 * optional hot group followed by the latest group. LoadMoreData needs RefreshData to have run,
 * because it appends the next page to that latest group.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.News.CommentModel;
using Jalvabex.Sports.Server.Services.CommentService.Imp;

namespace Jalvabex.Sports.UI.ViewModels.CommentViewModels
{
    /// <summary>
    /// The comments of one news item or match: the hot group, then the latest group, which grows a
    /// page at a time.
    /// </summary>
    public class CommentViewModel : BaseViewModel
    {
        private CommentRestService services = new CommentRestService();
        private string commentId;
        private string type;
        /// <summary>
        /// Last page loaded into the latest group.
        /// </summary>
        private int page;
        private CommentCategoryList latest;

        public ObservableCollection<CommentCategoryList> CommentCategoris { get; set; }

        private long commentsNum;
        public long CommentsNum
        {
            get { return commentsNum; }
            set
            {
                commentsNum = value;
                NotifyPropertyChange(() => CommentsNum);
            }
        }

        public void InitData(string commentId, string type)
        {
            this.commentId = commentId;
            this.type = type;
        }

        public async Task RefreshData()
        {
            page = 1;
            var comments = await services.LoadNewsCommentsListAsync(page, commentId, type);
            CommentCategoris.Clear();
            if (comments.HotList != null && comments.HotList.Count > 0)
            {
                CommentCategoris.Add(new CommentCategoryList("热门评论", comments.HotList));
            }
            // Added even when the reply has no list, so LoadMoreData always has a group to append
            // to.
            latest = new CommentCategoryList("最新评论", comments.CmntList ?? new CommentItem[0]);
            CommentCategoris.Add(latest);
            // No Count block means zero.
            CommentsNum = comments.Count == null ? 0 : comments.Count.Total;
        }

        public async Task LoadMoreData()
        {
            var comments = await services.LoadNewsCommentsListAsync(page + 1, commentId, type);
            if (comments.CmntList == null || comments.CmntList.Count == 0)
            {
                return;
            }
            // Advanced only after a non-empty page: if page 2 comes back empty, page stays 1 and
            // the next call asks for page 2 again.
            page++;
            foreach (var item in comments.CmntList)
            {
                latest.Add(item);
            }
        }
    }
}
