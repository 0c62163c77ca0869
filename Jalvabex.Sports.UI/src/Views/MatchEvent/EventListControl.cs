/*
 * Exposes the shared event list under a MatchEvent-namespace type name, adding no members or
 * behavior.
 */
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.UI.Views.Match.MatchEvent;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace Jalvabex.Sports.UI.Views.MatchEvent
{
    public class EventListControl:SharedEventListControl
    {
    }
}
