/*
 * Shows a football timeline grid once its view model holds entries. Applying the template sets the
 * control's DataContext to a private view model. The lifecycle handler then loads the timeline for
 * CurrentModel and makes the grid visible only when at least one entry came back.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.UI.ViewModels.Match;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace Jalvabex.Sports.UI.Views.Match.Data
{
    public class SharedFootballTimelineControl:BaseControlWithLifeCycle
    {
        private Grid grid;
        public MatchInfoModel CurrentModel { get; set; }
        protected override void OnApplyTemplate()
        {
            this.grid =
                base.GetTemplateChild("grid") as Grid;
            // Assigning vm as the DataContext gives the lifecycle handler a context change to
            // react to.
            this.DataContext = vm;
        }
        public async override void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            try
            {
                // CurrentModel is passed as it stands, and any load exception is swallowed.
                await this.vm.LoadFootballTimeLine(this.CurrentModel);
            }
            catch (Exception)
            {
            }
            // The grid is only ever made visible here and is never collapsed again.
            if (vm.FootballTimelineList.Count > 0)
            {
                this.grid.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// The field initializer runs at construction, so vm already exists when OnApplyTemplate
        /// uses it.
        /// </summary>
        private MatchDataFootballTimelineViewModel vm =
            new MatchDataFootballTimelineViewModel();
    }
    public class FootballTimelineControl : SharedFootballTimelineControl
    {
        public FootballTimelineControl()
        {
        }
    }
}
