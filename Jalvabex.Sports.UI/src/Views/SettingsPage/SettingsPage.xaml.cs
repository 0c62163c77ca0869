/*
 * Code-behind for the settings screen: each navigation reloads the SettingsViewModel taken from
 * DataContext, and tap handlers open the store, clear the cache, navigate to the about or reminder
 * pages, or log out. Logout asks for confirmation, awaits the logout service, clears the login
 * flags and then broadcasts a LogoutSuccessMessage through the MVVM Light messenger.
 */
using GalaSoft.MvvmLight.Messaging;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.WindowsPhone.Settings;
using Jalvabex.Sports.Domain.Services.Login;
using Jalvabex.Sports.Domain.Services.Settings;
using Jalvabex.Sports.Server;
using Jalvabex.Sports.UI.Messages.Settings;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

using Jalvabex.Sports.UI.ViewModels.Settings;


namespace Jalvabex.Sports.UI.Views.SettingsPage
{
    public sealed partial class SettingsPage : Page
    {
        /// <summary>
        /// Stays null until OnNavigatedTo runs, so the logout handler depends on the page having
        /// been navigated to first.
        /// </summary>
        private SettingsViewModel vm = null;
        public SettingsPage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The cast runs only once, and later navigations reuse the same view model.
            if (vm == null)
            {
                vm = (SettingsViewModel)this.DataContext;
            }
            // Runs on every navigation, including returns from AboutPage or RemindSettings, so the
            // data is refreshed each time.
            vm.LoadData();
        }

        private async void RatePanel_Tapped(object sender, TappedRoutedEventArgs e)
        {
             await StoreHelper.NavigateToMyApp();
        }

        private async void UpgradePanel_Tapped(object sender, TappedRoutedEventArgs e)
        {
            await StoreHelper.NavigateToMyApp();
        }

        private void ClearPanel_Tapped(object sender, TappedRoutedEventArgs e)
        {
            CacheCleaner cacheCleaner = new CacheCleaner();
            cacheCleaner.Clear();
            NormalWarning.ShowNegligible("清理完毕");
        }

        private async void btn_logout_Click(object sender, RoutedEventArgs e)
        {




            bool confirm = await NormalWarning.ShowConfirm("确认登出账户？");
            // Nothing happens unless the user confirms, and the flags change only after the logout
            // call completes.
            if (confirm==true)
            {
                LoginServices services = new LoginServices();
                await services.Logout();

               

                //显示成功登出信息
                vm.IsLogin = false;
                userInfo.IsLogined = false;
                NormalWarning.ShowNegligible("成功登出");

                //向订阅者发送消息
                Messenger.Default.Send(new LogoutSuccessMessage());
            }


        }

        private void AboutPanel_Tapped(object sender, TappedRoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(AboutPage));
        }

        private void RemindSettingsPanel_Tapped(object sender, TappedRoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(RemindSettings));
        }
    }
}
