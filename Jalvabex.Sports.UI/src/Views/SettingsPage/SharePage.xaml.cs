/*
 * Hands the navigation parameter to the share control and shares when Send is clicked.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.SettingsPage
{
    /// <summary>
    /// 分享页：参数是要分享的 ShareService
    /// </summary>
    public sealed partial class SharePage : Page
    {
        public SharePage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter becomes the control's DataContext without any cast or check.
            shareCtrl.DataContext = e.Parameter;
        }

        private void Send_Click(object sender, RoutedEventArgs e)
        {
            shareCtrl.Share();
        }
    }
}
