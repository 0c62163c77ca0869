/*
 * Load-more footer for a list view, built from a text label and a progress bar. Normal shows the
 * idle label with the bar collapsed, and ReachLoadMore shows the loading label with the bar
 * visible.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI
{
    public sealed class ListViewLoadMoreFooterControl : Control, ILoadMoreControl
    {
        private TextBlock loadMoreText;
        private ProgressBar pg;

        public ListViewLoadMoreFooterControl()
        {
            DefaultStyleKey = typeof(ListViewLoadMoreFooterControl);
        }

        protected override void OnApplyTemplate()
        {
            loadMoreText = GetTemplateChild("loadMoreText") as TextBlock;
            pg = GetTemplateChild("pg") as ProgressBar;
            // Once the template parts are found the control starts idle; Normal and ReachLoadMore
            // both need the template applied before they are called.
            Normal();
        }

        public void Normal()
        {
            loadMoreText.Text = "加载更多";
            pg.Visibility = Visibility.Collapsed;
        }

        public void ReachLoadMore()
        {
            loadMoreText.Text = "加载中";
            pg.Visibility = Visibility.Visible;
        }
    }
}
