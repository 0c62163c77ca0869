/*
 * Only builds the XAML page; there is no code-behind logic.
 */
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.SettingsPage
{
    /// <summary>
    /// 关于：应用名称与版本
    /// </summary>
    public sealed partial class AboutPage : Page
    {
        public AboutPage()
        {
            this.InitializeComponent();
        }
    }
}
