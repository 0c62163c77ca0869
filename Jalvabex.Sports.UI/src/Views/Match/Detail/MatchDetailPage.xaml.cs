using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.UI.Views.Match;
using System;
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
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.Match.Detail
{
    /// <summary>
    /// A basic page that provides characteristics common to most applications.
    /// </summary>
    public sealed partial class MatchDetailPage : Page
    {
        private SharedMatchDetailViewModel vm;

        public MatchDetailPage()
        {
            this.InitializeComponent();
            vm = new SharedMatchDetailViewModel();

            // Keeps the page instance and its view model alive across forward navigations, so
            // returning to this page reuses the loaded state.
            this.NavigationCacheMode = Windows.UI.Xaml.Navigation.NavigationCacheMode.Required;
        }

        /// <summary>
        /// Invoked when this page is about to be displayed in a Frame.
        /// </summary>
        /// <param name="e">Event data that describes how this page was reached.  
        /// This parameter is typically used to configure the page.</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // On back navigation the cached page keeps its old match and DataContext; only a fresh
            // arrival takes the match from the navigation parameter.
            if (e.NavigationMode != NavigationMode.Back)
            {
                vm.MatchViewModel.CurrentMatch = (Domain.Match.MatchInfoModel)e.Parameter;
                vm.MatchViewModel.AppbarSubscribeLabel = vm.MatchViewModel.CurrentMatch.IsSubscribe ? "取消关注" : "关注";
                this.DataContext = vm;
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Back)
            {
                // Leaving by Back means this page is being popped, so caching is turned off and
                // the next visit builds a new page and view model.
                this.NavigationCacheMode = Windows.UI.Xaml.Navigation.NavigationCacheMode.Disabled;

                // CloseAction is set on the detail control's own view model, and runs only when set.
                if (matchDetailCtrl.VM.CloseAction != null)
                {
                    matchDetailCtrl.VM.CloseAction();
                }
            }
            base.OnNavigatedFrom(e);
        }

        #region public

        #region appbar

        /// <summary>
        /// Async void is the event handler form; the await lets the subscribe call finish on the UI
        /// thread without blocking the bar.
        /// </summary>
        async private void appbarSubscribeClick(object sender, RoutedEventArgs e)
        {
            await matchDetailCtrl.Subscribe();
        }

        private void appbarCommentClick(object sender, RoutedEventArgs e)
        {
            matchDetailCtrl.ViewComments();
        }

        private void appbarSendClick(object sender, RoutedEventArgs e)
        {
            matchDetailCtrl.SendComment();
        }

        private void appbarRefleshClick(object sender, RoutedEventArgs e)
        {
            matchDetailCtrl.Refresh();
        }

        private void appbarShareClick(object sender, RoutedEventArgs e)
        {
            matchDetailCtrl.Share();
        }
        
        #endregion

        #endregion
    }
}
