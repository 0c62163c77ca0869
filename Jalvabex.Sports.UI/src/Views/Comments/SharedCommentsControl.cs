/*
 * Shows the comments for one topic, identified by CommentId and Type, through a CommentViewModel
 * that becomes the DataContext when the control is constructed. Once the template is applied, the
 * "commentList" RefreshBox is looked up a single time and its footer action is wired to load more
 * comments from the view model. RefreshData needs that list to exist, so it can only run after the
 * template has been applied. It reinitialises the view model, runs the refresh inside the list's
 * Loading call, and then reports the comment count.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Jalvabex.Sports.UI.Utils;
using Jalvabex.Sports.UI.ViewModels.CommentViewModels;
using Jalvabex.Sports.UI.Views.Comments;

namespace Jalvabex.Sports.UI.Views.Comments
{
    /// <summary>
    /// Control that visualize the comments under certain "topic"
    /// </summary>
    public sealed class SharedCommentsControl : Control
    {
        public string CommentId { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Raised at the end of each RefreshData with the view model's CommentsNum, and only when
        /// something has subscribed.
        /// </summary>
        public event Action<long> GotCommentsNum;
        /// <summary>
        /// Control that visualize the comments under certain "topic"
        /// </summary>
        public SharedCommentsControl()
        {
            this.DefaultStyleKey = typeof(SharedCommentsControl);
            InitData();
        }

        private CommentViewModel vm;
        private void InitData()
        {
            // The guard keeps one view model per control, so DataContext is assigned only once.
            if (vm == null)
            {
                vm = new CommentViewModel();
                this.DataContext = vm;
            }

            // Each call replaces the category collection, so the categories start out empty.
            vm.CommentCategoris = new System.Collections.ObjectModel.ObservableCollection<CommentCategoryList>();
        }

        protected override async void OnApplyTemplate()
        {
            // The base template step runs before the template parts are looked up.
            OnApplyTemplateAsync();
            GetControl();
        }

        private void OnApplyTemplateAsync()
        {
            base.OnApplyTemplate();
        }

        private void GetControl()
        {
            // The template can be applied more than once, and returning here stops a second
            // FooterAction handler from being attached.
            if (commentList != null)
                return;

            commentList = GetTemplateChild("commentList") as RefreshBox;
            SetListStyle();
            BindLoadMoreAction();
        }

        private void BindLoadMoreAction()
        {
            commentList.FooterAction += listView_FooterAction;
        }

        private void SetListStyle()
        {
        }

        private RefreshBox commentList;

        private async Task listView_FooterAction()
        {
            await vm.LoadMoreData();
        }

        public async Task RefreshData()
        {
            vm.InitData(CommentId, Type);
            // GotCommentsNum is raised only after Loading has awaited the refresh, so it carries
            // the refreshed count.
            await commentList.Loading(RefreshDataAsync);
            if (GotCommentsNum != null)
                GotCommentsNum(vm.CommentsNum);
        }

        private async Task RefreshDataAsync()
        {
            await vm.RefreshData();
        }
    }
}
