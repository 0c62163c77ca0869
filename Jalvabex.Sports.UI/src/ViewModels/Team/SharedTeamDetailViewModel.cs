/*
 * Holds a team detail model together with its news and match list loaders for the team detail
 * page. Replacing any of the three raises a change notification so bound views can pick up the new
 * object.
 */
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.Domain.Team;

namespace Jalvabex.Sports.UI.ViewModels.Team
{
    /// <summary>
    /// 分享<see cref="Views.Team.Detail.TeamDetailPage"/>的数据视图
    /// </summary>
    public class SharedTeamDetailViewModel : BaseViewModel
    {

        private TeamDetailModel teamModel;
        /// <summary>
        /// 团队模型
        /// </summary>
        public TeamDetailModel Team
        {
            get { return teamModel; }
            set
            {
                teamModel = value;
                NotifyPropertyChange(() => Team);
            }
        }


        /// <summary>
        /// Setting a loader only swaps the reference and notifies; nothing here starts it loading.
        /// </summary>
        private BaseNewsLoader newsLoader;
        /// <summary>
        /// 新闻加载器
        /// </summary>
        public BaseNewsLoader NewsLoader
        {
            get { return newsLoader; }
            set
            {
                newsLoader = value;
                NotifyPropertyChange(() => NewsLoader);
            }
        }

        private AbstractMatchListLoader matchLoader;
        /// <summary>
        /// 球队赛程加载器
        /// </summary>
        public AbstractMatchListLoader MatchLoader
        {
            get { return matchLoader; }
            set
            {
                matchLoader = value;
                NotifyPropertyChange(() => MatchLoader);
            }
        }
    }
}
