/*
 * Only builds the XAML page; there is no code-behind logic.
 */
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.MatchEvent
{
    /// <summary>
    /// 赛事列表：EventListControl 自己加载赛事
    /// </summary>
    public sealed partial class EventListPage : Page
    {
        public EventListPage()
        {
            this.InitializeComponent();
        }
    }
}
