/*
 * Hosts an event's tabs in a Pivot: a match list, a news list and a data list. Each is pointed at
 * the current event's id when the template is applied, and the page header is set to the event's
 * name. CurrentEventModel must therefore be set before the template is applied. Refresh reloads
 * only the tab selected at that moment.
 */
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.UI.Views.Match.List;
using Jalvabex.Sports.UI.Views.Match.MatchEvent;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI;
using Windows.UI.Popups;

namespace Jalvabex.Sports.UI.Views.MatchEvent
{
    public class MatchEventControl:SharedMatchEventControl
    {
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.pivot = base.GetTemplateChild("pivot") as Pivot;
            matchListCtrl =
                base.GetTemplateChild("matchListCtrl") as MatchListControl;
            // The match list gets a new list view model whose loader fetches matches by this
            // event's id.
            matchListCtrl.DataContext = new ViewModels.Match.SharedMatchListViewModel
            {
                MatchLoader = new Domain.Services.Match.Loader.MatchByEventLoader(CurrentEventModel.EventId)
            };
            newsListCtrl =
                base.GetTemplateChild("newsListCtrl") as Jalvabex.Sports.UI.Views.Match.MatchNewsListControl;
            // The news list's DataContext is a loader for this event's news.
            newsListCtrl.DataContext = new EventNewsLoader(CurrentEventModel.EventId);
            this.dataListCtrl = base.GetTemplateChild("dataListCtrl") as EventDataListControl;
            // The data list's view model is given the event id and is not reloaded here.
            dataListCtrl.eventDataVm.EventId = CurrentEventModel.EventId;
            pageHeaderControl =
                base.GetTemplateChild("pageHeaderControl") as UI.Views.MainPage.PageHeaderControl;
            pageHeaderControl.PageHeader = CurrentEventModel.EventName;

        }

        
        private Pivot pivot;
        private TextBlock eventNameTb;
        /// <summary>
        /// As an async void method, it cannot be awaited by callers such as the page's refresh
        /// button.
        /// </summary>
        async internal void Refresh()
        {
            // Indexes 0, 1 and 2 must match the order of the Pivot items in the template; any
            // other index does nothing.
            switch (this.pivot.SelectedIndex)
            {
                case 0:
                    await matchListCtrl.Refresh();
                    break;
                case 1:
                    // PubTime is reset before the news list reloads.
                    newsListCtrl.Loader.PubTime = "0";
                    newsListCtrl.RefreshData();
                    break;
                case 2:
                    dataListCtrl.RefreshEventData();
                    break;

            }
        }
    }
}
