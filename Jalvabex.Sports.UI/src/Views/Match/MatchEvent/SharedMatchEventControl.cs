/*
 * Base control for event pages that holds fields for a match list, news list, data list, page
 * header and title text. When its template is applied, it takes only the page header from the
 * template and sets its text from CurrentEventModel's EventName, so CurrentEventModel must be set
 * before that happens.
 */
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.UI.Views.Match.List;
using Jalvabex.Sports.UI.Views.MainPage;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.Match.MatchEvent
{
    public class SharedMatchEventControl:Control
    {
        protected MatchListControl matchListCtrl;
        protected MatchNewsListControl newsListCtrl;
        protected Jalvabex.Sports.UI.Views.MatchEvent.EventDataListControl dataListCtrl;
        protected PageHeaderControl pageHeaderControl;
        public EventModel CurrentEventModel { set; get; }
        protected TextBlock eventTitleText;
        protected override void OnApplyTemplate()
        {
            pageHeaderControl = GetTemplateChild("pageHeaderControl") as PageHeaderControl;
            // A template without a header part leaves the title unset.
            if (pageHeaderControl != null)
            {
                pageHeaderControl.PageHeader = CurrentEventModel.EventName;
            }
        }
    }
}
