/*
 * Reuses the base control's panel, network and empty holders, but loads event-level tables from
 * its own view model instead of one match's data. No BindDataContext call or football timeline is
 * involved, and loading starts as soon as the template is applied.
 */
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.UI.ViewModels.Match;
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Jalvabex.Sports.UI.Views.Match.Data;

namespace Jalvabex.Sports.UI.Views.MatchEvent
{
    public class EventDataListControl : SharedMatchDataListControl
    {
        public SharedEventDataListViewModel eventDataVm = new SharedEventDataListViewModel();

        protected override async void OnApplyTemplate()
        {
            // The base call fills the panel and holder fields that the event load uses.
            base.OnApplyTemplate();
            await RefreshEventData();
        }

        public async Task RefreshEventData()
        {
            await networkHolder.Catch(RefreshEventDataWithBusyWork);
        }

        private async Task RefreshEventDataWithBusyWork()
        {
            await Jalvabex.Sports.Common.UI.NormalWarning.DoBusyWork(LoadEventData, null, false);
        }

        private async Task LoadEventData()
        {
            // Same clear, bind and empty-check order as the base load, but with no timeline, so an
            // empty result shows the empty holder.
            sp.Children.Clear();
            var dt = await eventDataVm.Load();
            BindTable(dt);

            emptyHolder.Visibility = sp.Children.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
