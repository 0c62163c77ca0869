/*
 * Code-behind for a header user control that only loads its XAML.
 */
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.MainPage
{
    public sealed partial class MainPageHeader : UserControl
    {
        public MainPageHeader()
        {
            this.InitializeComponent();
        }
    }
}
