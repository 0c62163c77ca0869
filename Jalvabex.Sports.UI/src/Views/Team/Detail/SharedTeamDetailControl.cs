/*
 * Wires data loaders into a team detail view model whenever the control's DataContext becomes a
 * SharedTeamDetailViewModel.
 */
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.UI.ViewModels.Team;
using Windows.UI.Xaml;

namespace Jalvabex.Sports.UI.Views.Team.Detail
{
    public class SharedTeamDetailControl : BaseControlWithLifeCycle
    {
        public override void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if (args.NewValue is SharedTeamDetailViewModel)
            {
                // Both loaders are keyed by the team's TeamId, so the Team must already be set on
                // the incoming view model.
                CurrentVm = args.NewValue as SharedTeamDetailViewModel;
                CurrentVm.NewsLoader = new TeamNewsLoader(CurrentVm.Team.TeamId);
                CurrentVm.MatchLoader = new MatchByTeamLoader(CurrentVm.Team.TeamId);
            }
        }

        /// <summary>
        /// Starts as a fresh instance, so it is never null before the first matching DataContext
        /// arrives.
        /// </summary>
        public SharedTeamDetailViewModel CurrentVm = new SharedTeamDetailViewModel();
    }
}
