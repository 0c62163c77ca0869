/*
 * TeamDetailControl derives from SharedTeamDetailControl and adds nothing, so it inherits the base
 * class's wiring of news and match loaders, keyed by TeamId, onto a new SharedTeamDetailViewModel.
 */
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.UI.ViewModels.Team;
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.Team.Detail
{
    public class TeamDetailControl : SharedTeamDetailControl
    {
        public TeamDetailControl()
        {
           

        }
    }
}
