/*
 * Page showing one event through matchEventCtrl. It stays cached so that returning to it keeps its
 * state. On a new navigation it drops the previous page from the back stack. It takes the
 * EventModel parameter on any non-back navigation, and it stops caching once it is left by Back.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.MatchEvent
{
    public sealed partial class MatchEventMainPage : Page
    {
        public MatchEventMainPage()
        {
            this.InitializeComponent();
            this.NavigationCacheMode = NavigationCacheMode.Required;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            if (e.NavigationMode == Windows.UI.Xaml.Navigation.NavigationMode.New)
            {
                var rootFrame = Window.Current.Content as Frame;
                // BackStackDepth must be at least 1 here; the last entry, the page navigated from,
                // is removed so that Back skips it.
                rootFrame.BackStack.RemoveAt(rootFrame.BackStackDepth - 1);
            }

            // Back navigation reuses the cached page, so the event model already set is kept.
            if (e.NavigationMode != Windows.UI.Xaml.Navigation.NavigationMode.Back)
            {
                this.matchEventCtrl.CurrentEventModel = (Domain.Match.EventModel)e.Parameter;
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            if (e.NavigationMode == Windows.UI.Xaml.Navigation.NavigationMode.Back)
            {
                // Leaving by Back disables caching, so the next visit creates a fresh page.
                this.NavigationCacheMode = NavigationCacheMode.Disabled;
            }
            base.OnNavigatedFrom(e);
        }

        private void appbarRefresh_Click(object sender, RoutedEventArgs e)
        {
            matchEventCtrl.Refresh();
        }
    }
}
