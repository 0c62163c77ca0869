using GalaSoft.MvvmLight.Messaging;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.UI.Messages.Comments;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels;
using Jalvabex.Sports.UI.Views.CommentsPage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.NewsPage.Detail
{
    /// <summary>
    /// 文字新闻：参数是新闻的 url，正文由 NewsDetailsViewModel 填进 HTML 模板
    /// </summary>
    public sealed partial class NewsDetailsPage : Page
    {
        private NewsDetailsViewModel vm = new NewsDetailsViewModel();

        public NewsDetailsPage()
        {
            this.InitializeComponent();
            // Cached so that Back from a page opened here keeps what was loaded; OnNavigatedFrom
            // turns the cache off only on Back.
            this.NavigationCacheMode = NavigationCacheMode.Required;
            vm.ShowNewsContentAction += html => webView.NavigateToString(html);
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            // The success listener removes itself after each toast, so it is set again on every
            // arrival, replacing any listener left from an earlier one.
            Messenger.Default.Unregister<PostCommentSuccessMessage>(this);
            Messenger.Default.Register<PostCommentSuccessMessage>(this, m =>
            {
                NormalWarning.ShowNegligible("评论成功");
                Messenger.Default.Unregister<PostCommentSuccessMessage>(this);
            });
            if (e.NavigationMode == NavigationMode.Back)
            {
                return;
            }
            vm.NewsUrl = e.Parameter.ToString();
            await NormalWarning.DoBusyWork(() => vm.LoadNewsDetailsData());
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Back)
            {
                NavigationCacheMode = NavigationCacheMode.Disabled;
                Messenger.Default.Unregister(this);
            }
            base.OnNavigatedFrom(e);
        }

        private void Comments_Click(object sender, RoutedEventArgs e)
        {
            Frame.Navigate(typeof(CommentsPage.CommentsPage), new CommentsPageParam() { CommentId = vm.GetNewsId(), Type = vm.GetCommentType() });
        }

        private void Comment_Click(object sender, RoutedEventArgs e)
        {
            Frame.Navigate(typeof(PostCommentPage), new PostCommentPage.PostCommentParams() { NewsId = vm.GetNewsId() });
        }

        private void Share_Click(object sender, RoutedEventArgs e)
        {
            vm.Share();
        }
    }
}
