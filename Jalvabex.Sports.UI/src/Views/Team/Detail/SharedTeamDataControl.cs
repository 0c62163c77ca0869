/*
 * SharedTeamDataControl is an empty Control subclass that TeamDataControl builds on.
 */
using Jalvabex.Sports.UI.ViewModels.Team;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.Team.Detail
{
    public class SharedTeamDataControl : Control
    {
        public SharedTeamDataControl()
        {
        }
    }
}
