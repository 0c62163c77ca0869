/*
 * Posts the trimmed text as a comment or reply to the id passed in. Blank text only shows a
 * warning, with no request sent; a nonzero status code shows the server's message; success
 * broadcasts a message and goes back.
 */
using GalaSoft.MvvmLight.Messaging;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Server.Services.CommentService.Imp;
using Jalvabex.Sports.UI.Messages.Comments;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.CommentsPage
{
    /// <summary>
    /// 发表评论或回复：参数是 PostCommentParams；成功后发出 PostCommentSuccessMessage 并返回
    /// </summary>
    public sealed partial class PostCommentPage : Page
    {
        public class PostCommentParams
        {
            public string NewsId { get; set; }

            /// <summary>
            /// 回复的评论；发表新评论时为空
            /// </summary>
            public string ParentId { get; set; }
        }

        private PostCommentParams param;

        public PostCommentPage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Kept for Send_Click; the parameter must be a PostCommentParams.
            param = (PostCommentParams)e.Parameter;
        }

        private async void Send_Click(object sender, RoutedEventArgs e)
        {
            var content = contentBox.Text.Trim();
            if (content.Length == 0)
            {
                NormalWarning.ShowNegligible("请输入评论内容");
                return;
            }
            // A null ParentId is sent as an empty string, which marks a new comment.
            var status = await NormalWarning.DoBusyWork(() => new CommentRestService().PostComment(param.NewsId, content, param.ParentId ?? string.Empty));
            // Only code 0 counts as success; any other code leaves the page open with the text
            // still in the box.
            if (status.Code != 0)
            {
                NormalWarning.ShowNegligible(status.Msg);
                return;
            }
            // Sent before GoBack, while the page that opened this one is still registered to
            // receive it.
            Messenger.Default.Send(new PostCommentSuccessMessage());
            Frame.GoBack();
        }
    }
}
