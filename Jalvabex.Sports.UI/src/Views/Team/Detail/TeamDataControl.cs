/*
 * TeamDataControl derives from SharedTeamDataControl and adds no members, so its behaviour comes
 * entirely from the base class and the control template.
 */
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
    public class TeamDataControl : SharedTeamDataControl
    {
        public TeamDataControl()
        {
           
        }
    }
}
