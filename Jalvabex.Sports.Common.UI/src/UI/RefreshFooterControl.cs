/*
 * Refresh footer that implements IRefreshControl with Normal, ReachRefresh and Release all empty,
 * so it only supplies a templated element in the footer position.
 */
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI
{
    public sealed class RefreshFooterControl : Control, IRefreshControl
    {
        public RefreshFooterControl()
        {
            DefaultStyleKey = typeof(RefreshFooterControl);
        }

        public void Normal()
        {
        }

        public void ReachRefresh()
        {
        }

        public void Release()
        {
        }
    }
}
