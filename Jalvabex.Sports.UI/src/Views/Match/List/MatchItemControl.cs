/*
 * Declares the concrete match list item control, which adds nothing of its own and takes all its
 * behavior from SharedMatchItemControl.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
namespace Jalvabex.Sports.UI.Views.Match.List
{
    public class MatchItemControl : SharedMatchItemControl
    {
        public MatchItemControl()
            : base()
        {
        }
    }
}
