/*
 * Pull-to-refresh header with one text part, "headerText". Normal shows the pull prompt, Release
 * shows the loading text, and ReachRefresh leaves the text unchanged.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.UI
{
    public sealed class RefreshHeaderControl : Control, IRefreshControl
    {
        private TextBlock headerText;

        public RefreshHeaderControl()
        {
            DefaultStyleKey = typeof(RefreshHeaderControl);
        }

        protected override void OnApplyTemplate()
        {
            headerText = GetTemplateChild("headerText") as TextBlock;
            // Sets the prompt as soon as the part is found; Normal and Release both need the
            // template applied first.
            Normal();
        }

        public void Normal()
        {
            headerText.Text = "下拉刷新";
        }

        public void ReachRefresh()
        {
            
        }

        public void Release()
        {
            headerText.Text = "加载中....";
        }
    }
}
