/*
 * Shows a match's detail view as a templated control whose pivot tabs hold match data, video news,
 * general news and a live list. The base class wraps a match info view model in a detail view
 * model with news loaders built from the current match. It makes that the data context, loads
 * votes, then hooks the live list's disposal to the view model's close action. The derived class
 * fetches its tab controls from the template and rebinds when its data context changes. It hides
 * tabs the match cannot fill and routes refresh, comment viewing and comment posting to the
 * matching control or page.
 */
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.UI.Views.Match.Data;
using Jalvabex.Sports.UI.Views.CommentsPage;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.Match.Detail
{
    public class SharedMatchDetailControl : Control
    {
        public ControlLifeCycleHelper lifeCycleHelper;

        /// <summary>
        /// Registered as the view model's close action; it reaches liveListCtrl, which the derived
        /// class fills in from its template, so the template must be applied before this runs.
        /// </summary>
        private void DisposeLiveList()
        {
            this.liveListCtrl.Vm.DisposeVm();
        }

        public SharedMatchDetailViewModel VM = new SharedMatchDetailViewModel();

        protected MatchDetailHeaderControl dataLargeHeaderCtrl;

        protected MatchNewsListControl vedioNewsList;

        protected MatchNewsListControl commonNewsList;

        protected MatchLiveListControl liveListCtrl;

        protected MatchDataListControl matchDataCtrl;

        /// <summary>
        /// Runs as async void, so callers cannot await it, and CloseAction is assigned only after
        /// LoadVotes completes.
        /// </summary>
        public async void BindDataContext(SharedMatchInfoViewModel value)
        {
            this.VM.MatchViewModel = value;

            // Both loaders are built from the match just assigned, so MatchViewModel has to be set
            // before them.
            this.VM.CommonNewsLoader = new MatchCommonNewsLoader(this.VM.MatchViewModel.CurrentMatch);

            this.VM.VideoNewsLoader = new MatchVideoNewsLoader(this.VM.MatchViewModel.CurrentMatch);

            this.DataContext = this.VM;

            await this.VM.LoadVotes();

            this.VM.CloseAction = DisposeLiveList;
        }

        public SharedMatchDetailControl()
        {
        }

        internal async Task Subscribe()
        {
            await this.VM.AddOrCancelFav();
        }

        internal void Share()
        {
            this.VM.Share();
        }
    }

    public class MatchDetailControl : SharedMatchDetailControl
    {
        private Pivot pivot;

        private PivotItem pivotLive;

        private PivotItem pivotVideo;

        public MatchDetailControl()
        {
            // The helper is handed the callback that rebinds this control whenever its data
            // context changes.
            this.lifeCycleHelper = new ControlLifeCycleHelper(this,DataContextChangedWithLifeCycle);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.pivot = this.GetTemplateChild("pivot") as Pivot;

            this.pivotLive = this.GetTemplateChild("pivotLive") as PivotItem;

            this.pivotVideo = this.GetTemplateChild("pivotVideo") as PivotItem;

            this.liveListCtrl = this.GetTemplateChild("liveListCtrl") as MatchLiveListControl;

            this.commonNewsList = this.GetTemplateChild("commonNewsList") as MatchNewsListControl;

            this.vedioNewsList = this.GetTemplateChild("vedioNewsList") as MatchNewsListControl;
                        
            this.matchDataCtrl = this.GetTemplateChild("matchDataCtrl") as MatchDataListControl;
        }

        private void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // Only a detail view model is accepted; its inner match info is unwrapped and bound
            // again, then the tabs are trimmed for that match.
            if (args.NewValue is SharedMatchDetailViewModel)
            {
                this.BindDataContext((args.NewValue as SharedMatchDetailViewModel).MatchViewModel);
                // SetPivotStatus reads pivot, so it relies on OnApplyTemplate having run.
                this.SetPivotStatus();
            }
        }
        
        /// <summary>
        /// The video tab stays only when the match has ended and has a video URL, and the live tab
        /// only when a live URL exists; for example, a match still in play with a video URL loses
        /// its video tab.
        /// </summary>
        public void SetPivotStatus()
        {
            if(this.VM.MatchViewModel.CurrentMatch.StatusEnum!=MatchStatusEnum.end || string.IsNullOrEmpty(this.VM.MatchViewModel.CurrentMatch.VideoUrl))
            {
                this.pivot.Items.Remove(this.pivotVideo);
            }
            if(string.IsNullOrEmpty(this.VM.MatchViewModel.CurrentMatch.LiveUrl))
            {
                this.pivot.Items.Remove(this.pivotLive);
            }
        }

        public void Refresh()
        {
            // The selected tab's Tag string picks the control to refresh: 0 is match data, 1 video
            // news, 2 general news, 3 the live list, and any other tag refreshes nothing.
            var tag = (this.pivot.SelectedItem as PivotItem).Tag.ToString();
            switch (tag)
            {
                case "0":
                    this.matchDataCtrl.Refresh();
                    break;
                case "1":
                    this.vedioNewsList.RefreshData();
                    break;
                case "2":
                    this.commonNewsList.RefreshData();
                    break;
                case "3":
                    this.liveListCtrl.Refresh();
                    break;
            }
        }

        internal void ViewComments()
        {
            // The comments page gets the match's comment id and its discipline as the comment
            // type.
            NavigationHelper.Navigate(typeof(CommentsPage.CommentsPage), new CommentsPageParam(){ 
                CommentId = this.VM.MatchViewModel.CurrentMatch.CommentId,
                Type = this.VM.MatchViewModel.CurrentMatch.Discipline
            });
        }

        internal void SendComment()
        {
            // Posting reuses the match's comment id as the news id the post page expects.
            NavigationHelper.Navigate(typeof(PostCommentPage), new PostCommentPage.PostCommentParams()
            {
                NewsId = this.VM.MatchViewModel.CurrentMatch.CommentId
            });
        }
    }
}
