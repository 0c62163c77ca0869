/*
 * Load-more footer that pairs a text label with a platform-specific indicator: a ProgressBar on
 * Windows Phone and a ProgressRing elsewhere. OnApplyTemplate looks up the "loadMoreText", "pg"
 * and "pr" parts and puts the control in the idle state. Normal and ReachLoadMore then switch the
 * label and the indicator, so both rely on the template having been applied.
 */
using Jalvabex.Sports.Common.Universal;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.UI
{
    public sealed class LoadMoreFooterControl : Control, ILoadMoreControl
    {
        private TextBlock loadMoreText;
        private ProgressBar pg;
        private ProgressRing pr;

        public LoadMoreFooterControl()
        {
            DefaultStyleKey = typeof(LoadMoreFooterControl);
        }

        protected override void OnApplyTemplate()
        {
            loadMoreText = GetTemplateChild("loadMoreText") as TextBlock;
            pg = GetTemplateChild("pg") as ProgressBar;
            pr = GetTemplateChild("pr") as ProgressRing;
            Normal();
        }

        public void Normal()
        {
            loadMoreText.Text = "加载更多";
            // Only the indicator for the current platform is touched, so the template needs just
            // that part; the other may be absent.
            if (PlatformHelper.IsWindowsPhone)
            {
                pg.Visibility = Visibility.Collapsed;
            }
            else
            {
                pr.Visibility = Visibility.Collapsed;
            }
        }


        public void ReachLoadMore()
        {
            loadMoreText.Text = "加载中";
            if (PlatformHelper.IsWindowsPhone)
            {
                pg.Visibility = Visibility.Visible;
            }
            else
            {
                pr.Visibility = Visibility.Visible;
            }
        }
    }
}
