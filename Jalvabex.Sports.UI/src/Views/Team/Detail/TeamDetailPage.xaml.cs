/*
 * Shows one team. A forward arrival wraps the TeamModel parameter in a TeamDetailModel for the
 * page's view model, and gives the match list a view model that loads matches by that team's id. A
 * Back arrival skips this, so the cached page keeps both.
 */
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.Domain.Team;
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.UI.ViewModels.Team;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.Team.Detail
{
    /// <summary>
    /// 球队：参数是 TeamModel；新闻由 TeamDetailControl 显示，赛程由比赛列表显示
    /// </summary>
    public sealed partial class TeamDetailPage : Page
    {
        public TeamDetailPage()
        {
            this.InitializeComponent();
            // Cached so that Back from a page opened here keeps what was loaded; OnNavigatedFrom
            // turns the cache off only on Back.
            this.NavigationCacheMode = NavigationCacheMode.Required;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Back)
            {
                return;
            }
            // The parameter must be a TeamModel; any other type throws InvalidCastException here.
            var team = new TeamDetailModel((TeamModel)e.Parameter);
            DataContext = new SharedTeamDetailViewModel() { Team = team };
            // The match list gets its own DataContext, apart from the page's.
            matchListCtrl.DataContext = new SharedMatchListViewModel() { MatchLoader = new MatchByTeamLoader(team.TeamId) };
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Back)
            {
                NavigationCacheMode = NavigationCacheMode.Disabled;
            }
            base.OnNavigatedFrom(e);
        }
    }
}
