/*
 * Hosts the shared video news control on a cached page: the navigation parameter becomes the
 * control's news address, full-screen changes toggle the news bar, and the buttons post or read
 * comments, share, or go back. A one-shot message listener shows a notice after a comment is
 * posted.
 */
using System;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.UI.Messages.Comments;
using GalaSoft.MvvmLight.Messaging;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Jalvabex.Sports.UI.Views.CommentsPage;

namespace Jalvabex.Sports.UI.Views.NewsPage.Detail
{
	public sealed partial class VideoNewsDetailsPage : Page
	{
		public VideoNewsDetailsPage()
		{
			InitializeComponent();
			// Keeps this page instance when the frame moves on and returns, so the control and its
			// loaded news survive a trip to the comment pages.
			this.NavigationCacheMode = NavigationCacheMode.Required;
		}

		/// <summary>
		/// 在此页将要在 Frame 中显示时进行调用。
		/// </summary>
		/// <param name="e">描述如何访问此页的事件数据。
		/// 此参数通常用于配置页。</param>
		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);

			// Registered on every arrival, returns from the post comment page included, because
			// the listener removes itself after each success.
			RegisterCommentSuccess();

			if (e.Parameter != null)
			{
				SetControls(e);
			}
			else
			{
				// A missing parameter is treated as an error, since the news address comes only
				// from it.
				throw new ArgumentNullException("参数错误");
			}
		}

		private void RegisterCommentSuccess()
		{
			// A listener left from an earlier arrival is replaced, not doubled.
			Messenger.Default.Unregister<PostCommentSuccessMessage>(this);
			Messenger.Default.Register<PostCommentSuccessMessage>(this, m =>
			{
				NormalWarning.ShowNegligible("评论成功");
				Messenger.Default.Unregister<PostCommentSuccessMessage>(this);
			}
				);
		}

		private void SetControls(NavigationEventArgs e)
		{
			// The control copies NewsUrl to its view model when its template is applied, so it is
			// set here during navigation.
			videoNews.NewsUrl = e.Parameter.ToString();
			videoNews.VideoFullScreenStateChanged += isFullScreen =>
			{
				newsBar.Visibility = isFullScreen ? Visibility.Collapsed : Visibility.Visible;
			};
		}
		protected override void OnNavigatedFrom(NavigationEventArgs e)
		{
			if (e.NavigationMode == NavigationMode.Back)
			{
				// Leaving by back navigation drops the cache, so the next visit builds a new page,
				// and every message listener of this page is removed.
				NavigationCacheMode = NavigationCacheMode.Disabled;
				Messenger.Default.Unregister(this);
			}
			base.OnNavigatedFrom(e);
		}

		private void btn_comment_Click(object sender, RoutedEventArgs e)
		{
			Frame.Navigate(typeof(PostCommentPage),
				new PostCommentPage.PostCommentParams {NewsId = videoNews.GetNewsId()});
		}

		private void Btn_comments_OnClick(object sender, RoutedEventArgs e)
		{
            Frame.Navigate(typeof(CommentsPage.CommentsPage), new CommentsPageParam { CommentId = videoNews.GetNewsId(), Type = "basketball" });
		}

		private void btn_share_Click(object sender, RoutedEventArgs e)
		{
			videoNews.Share();
		}

		private void backButton_Click(object sender, RoutedEventArgs e)
		{
			Frame.GoBack();
		}
	}
}
