/*
 * Plain page whose constructor only loads its XAML and which does nothing when navigated to.
 */
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.UI.Views.MatchEvent;
using Jalvabex.Sports.UI.Views.VideoPage;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.ApplicationModel.Background;
using Jalvabex.Sports.UI.BackgroundTask;

namespace Jalvabex.Sports.UI.Views.MainPage
{
    /// <summary>
    /// An empty page that can be used on its own or navigated to within a Frame.
    /// </summary>
    public sealed partial class TestPage : Page
    {
        public TestPage()
        {
            // Builds the visual tree declared in the page's XAML; named elements stay null until
            // this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Empty override, so arriving here loads nothing and the navigation parameter in e is
        /// ignored.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }
}
