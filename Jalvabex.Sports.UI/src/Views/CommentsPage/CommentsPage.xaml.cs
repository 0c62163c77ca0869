/*
 * Shows the comments of the item passed in through the page's comments control, and opens the post
 * page for a new comment on that item.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.CommentsPage
{
    /// <summary>
    /// 评论列表：参数是 CommentsPageParam
    /// </summary>
    public sealed partial class CommentsPage : Page
    {
        public CommentsPage()
        {
            this.InitializeComponent();
            // The list can load once the control's template is there.
            commentsCtrl.Loaded += async (sender, e) => await commentsCtrl.RefreshData();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter must be a CommentsPageParam or the cast throws; id and type are set
            // here, before the control's Loaded handler refreshes.
            var param = (CommentsPageParam)e.Parameter;
            commentsCtrl.CommentId = param.CommentId;
            commentsCtrl.Type = param.Type;
        }

        private void Comment_Click(object sender, RoutedEventArgs e)
        {
            // No ParentId is given, so this posts a new comment rather than a reply.
            Frame.Navigate(typeof(PostCommentPage), new PostCommentPage.PostCommentParams() { NewsId = commentsCtrl.CommentId });
        }
    }
}
