/*
 * Shows a temporary text message over a page by adding a ToastControl to the page's root panel,
 * waiting a number of seconds, then removing it from that same panel.
 */
using Jalvabex.Sports.Common.UI.Controls.Warning;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Jalvabex.Sports.Common.UI.Warning
{
    public class ToastMessage : IToastMessage
    {
        #region IToastMessage 成员

        public void CloseToastMessage()
        {
        }

        public async Task ShowToastMessage(string msg, Page page, int? second = null)
        {
            var rootPanel = GetRootPanel(page);
            var children = rootPanel.Children;
            var toast = new ToastControl();
            // The message is written into the first child of the first child of this Grid, so the
            // ToastControl's content must keep that Grid-in-Grid-then-TextBlock layout, or the
            // cast yields null and the assignment throws.
            var grid = toast.Content as Grid;
            ((grid.Children.First() as Grid).Children.First() as TextBlock).Text = msg;
            children.Add(toast);
            // A null duration falls back to 3 seconds, giving a 3000 ms delay.
            int showSecond = second.HasValue ? second.Value : 3;
            await Task.Delay(showSecond * 1000);
            children.Remove(toast);
        }

        #endregion IToastMessage 成员

        private Panel GetRootPanel(Page page)
        {
            // A page whose content is null or not a Panel cannot host the toast, so an
            // ArgumentNullException is thrown instead.
            Panel panel = page.Content as Panel;
            if (panel == null)
            {
                throw new ArgumentNullException("Root Panel");
            }
            return panel;
        }
    }
}
