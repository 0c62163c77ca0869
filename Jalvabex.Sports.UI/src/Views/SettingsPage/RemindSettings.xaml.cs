/*
 * Loads the reminder settings into the page's view model each time the page is shown.
 */
using Jalvabex.Sports.UI.ViewModels.Settings;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.SettingsPage
{
    /// <summary>
    /// 提醒设置：开关改动即保存（RemindSettingsViewModel）
    /// </summary>
    public sealed partial class RemindSettings : Page
    {
        public RemindSettings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// DataContext must already be a RemindSettingsViewModel here, or the cast throws.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            ((RemindSettingsViewModel)DataContext).LoadRemindingSettingsData();
        }
    }
}
