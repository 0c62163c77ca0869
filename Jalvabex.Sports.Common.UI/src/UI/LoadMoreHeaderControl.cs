/*
 * Load-more header that works like the footer variant: a label plus a ProgressBar on Windows Phone
 * or a ProgressRing on other platforms, taken from the "loadMoreText", "pg" and "pr" template
 * parts. base.OnApplyTemplate runs before the parts are looked up.
 */
using Jalvabex.Sports.Common.Universal;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.UI
{
    public sealed class LoadMoreHeaderControl : Control, ILoadMoreControl
    {
        private TextBlock loadMoreText;
        private ProgressBar pg;
        private ProgressRing pr;

        public LoadMoreHeaderControl()
        {
            DefaultStyleKey = typeof(LoadMoreHeaderControl);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            loadMoreText = GetTemplateChild("loadMoreText") as TextBlock;
            pg = GetTemplateChild("pg") as ProgressBar;
            pr = GetTemplateChild("pr") as ProgressRing;
            // Resets to idle each time a template is applied, because newly looked-up parts start
            // in whatever state the template gives them.
            Normal();
        }

        public void Normal()
        {
            loadMoreText.Text = "加载更多";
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
            // Uses the same platform test as Normal, so showing and hiding always act on the same
            // indicator.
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
