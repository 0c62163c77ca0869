/*
 * Hosts the picture gallery control named pics and its comment and share buttons. Each arrival
 * hands InitParams to the control and builds the comment id from them, and the comment buttons
 * navigate to the comment list or the post page with that id. The page stays cached while the user
 * goes forward and comes back. Leaving backwards drops the cache and the messenger registrations.
 */
using Windows.UI.Xaml.Media;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Jalvabex.Sports.UI.Messages.Comments;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using GalaSoft.MvvmLight.Messaging;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels.Details;
using Jalvabex.Sports.UI.Views.CommentsPage;

namespace Jalvabex.Sports.UI.Views.NewsPage
{
    public sealed partial class PicturesNewsPage : Page
    {
        /// <summary>
        /// Built in OnNavigatedTo from Sid and AlbumId and passed on by both comment buttons; it
        /// stays null if the page was never given parameters.
        /// </summary>
        private string commentId;

        public PicturesNewsPage()
        {
            InitializeComponent();
            // Keeps this page instance, and with it the loaded gallery, while the user visits the
            // comment pages and returns.
            NavigationCacheMode = NavigationCacheMode.Required;
        }

        protected override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // The cache is re-enabled only on a fresh visit. The success listener removes itself
            // after each toast, so it is set again on every arrival, returns from the comment
            // pages included.
            if (e.NavigationMode == NavigationMode.New)
            {
                NavigationCacheMode = NavigationCacheMode.Required;
            }
            RegisterCommentSuccess();
            // Without a parameter, commentId and the control's pageParams keep their earlier
            // values.
            if (e.Parameter == null)
                return;
            InitParams p = (InitParams)e.Parameter;
            // Example: Sid "7" and AlbumId "42" give "slidenews-album-7-42".
            commentId = string.Format("slidenews-album-{0}-{1}", p.Sid, p.AlbumId);
            this.pics.pageParams = p;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Back)
            {
                // Leaving backwards drops the cache so the next visit builds a new page, and
                // unregisters every message this page listens to.
                NavigationCacheMode = NavigationCacheMode.Disabled;
                Messenger.Default.Unregister(this);
            }
            base.OnNavigatedFrom(e);
        }

        private void RegisterCommentSuccess()
        {
            // The handler unregisters itself, so one registration shows at most one success toast;
            // a listener left from an earlier arrival is replaced, not doubled.
            Messenger.Default.Unregister<PostCommentSuccessMessage>(this);
            Messenger.Default.Register<PostCommentSuccessMessage>(this, m =>
            {
                NormalWarning.ShowNegligible("评论成功");
                Messenger.Default.Unregister<PostCommentSuccessMessage>(this);
            });
        }

        private void Btn_comments_OnClick(object sender, RoutedEventArgs e)
        {
            Frame.Navigate(typeof(CommentsPage.CommentsPage),new CommentsPageParam()
            {
                CommentId = commentId,
                Type = "basketball"
            });
        }

        private void Btn_comment_OnClick(object sender, RoutedEventArgs e)
        {
            Frame.Navigate(typeof(CommentsPage.PostCommentPage),new PostCommentPage.PostCommentParams()
            {
                NewsId = commentId
            });
        }

        /// <summary>
        /// Always returns false and changes nothing, so a tap toggles only the caption area.
        /// </summary>
        private bool pics_ShowOrHideAppBar(bool isDescShown)
        {
            return false;
        }

        private void Btn_share_OnClick(object sender, RoutedEventArgs e)
        {
            pics.Share();
        }


        /// <summary>
        /// Passed as the navigation parameter. The page builds the comment id from both fields and
        /// hands the whole value to the gallery control for loading.
        /// </summary>
        public struct InitParams
        {
            public string AlbumId;
            public string Sid;
        }
    }
}
