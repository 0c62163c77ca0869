/*
 * Code-behind for a toast user control; its constructor loads the XAML markup.
 */
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.Common.UI.Controls.Warning
{
    public sealed partial class ToastControl : UserControl
    {
        public ToastControl()
        {
            this.InitializeComponent();
        }
    }
}
