/*
 * Lists match events in a RefreshBox backed by its own SharedEventListViewModel, and opens an
 * event's main page when one is tapped. Applying the template sets the control's DataContext to
 * that view model. The lifecycle handler then runs the view model's Load through the RefreshBox's
 * Loading method.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.UI.ViewModels.Match;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.Match.MatchEvent
{
    public class SharedEventListControl : BaseControlWithLifeCycle
    {
        protected RefreshBox listMatchEvent;
        private SharedEventListViewModel eventVm = new SharedEventListViewModel();
        public SharedEventListControl()
        {
        }

        protected override void OnApplyTemplate()
        {
            listMatchEvent =
                base.GetTemplateChild("listMatchEvent") as RefreshBox;
            listMatchEvent.Tapped += listMatchEvent_Tapped;
            this.DataContext = eventVm;
        }

        void listMatchEvent_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The tap is handled on the whole list, and the tapped element's DataContext
            // identifies the EventModel.
            var model=(e.OriginalSource as FrameworkElement).DataContext as EventModel;
            if(model==null)
            {
                // Taps on an element whose context is not an EventModel do nothing.
                return;
            }
            // The EventModel is the navigation parameter, which MatchEventMainPage casts back on
            // non-back navigation.
            Jalvabex.Sports.Common.UI.Navigation.NavigationHelper.Navigate(typeof(Jalvabex.Sports.UI.Views.MatchEvent.MatchEventMainPage), model);
        }
        public async override void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            await listMatchEvent.Loading(eventVm.Load);
        }
    }
}
