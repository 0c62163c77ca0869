/*
 * Asks the login control to log in and goes back only when it reports success; otherwise the page
 * stays open.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.SettingsPage
{
    /// <summary>
    /// 登录页：登录成功后回到打开它的页面
    /// </summary>
    public sealed partial class LoginPage : Page
    {
        public LoginPage()
        {
            this.InitializeComponent();
        }

        private async void Login_Click(object sender, RoutedEventArgs e)
        {
            if (await loginCtrl.ToLogin())
            {
                Frame.GoBack();
            }
        }
    }
}
