/*
 * Shows user-facing warnings: a modal OK/Cancel dialog, a short status-tray message, and
 * busy-indicator wrappers around async work. The tray and busy methods use the current page when
 * none is passed, then hand the work to TrayStayHelper.
 */
namespace Jalvabex.Sports.Common.UI.WindowsPhone.Controls.Warning
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Windows.UI.Popups;
    using Windows.UI.Xaml.Controls;

    public class NormalWarningInternal : INormalWarningInternal
    {
        public async Task<bool> Show(string message, string caption = "")
        {
            var msg = new MessageDialog(message, caption);
            msg.Commands.Add(new UICommand("OK"));
            msg.Commands.Add(new UICommand("Cancel"));
            var result = await msg.ShowAsync();
            // The result is matched by label, so this string must stay identical to the first
            // command's text or the method will always return false.
            return result.Label == "OK";
        }
        
        public void ShowNegligible(string message, Page page = null)
        {
            if (page == null)
            {
                page = PageHelper.GetCurrentPage();
            }

            // The message is shown on the page's status tray for 2 seconds.
            TrayStayHelper.ShowMessage(message, page, 2);
        }

        public async Task DoBusyWork(Func<Task> task, Page page = null, bool isInMiddle = true)
        {
            if (page == null)
            {
                page = PageHelper.GetCurrentPage();
            }
            await TrayStayHelper.DoBusyWork(task, page, isInMiddle);
        }

        /// <summary>
        /// Generic form of the wrapper above; it passes the task's result back once the busy
        /// wrapper completes.
        /// </summary>
        public async Task<T> DoBusyWork<T>(Func<Task<T>> task, Page page = null, bool isInMiddle = true)
        {
            if (page == null)
            {
                page = PageHelper.GetCurrentPage();
            }
            return await TrayStayHelper.DoBusyWork(task, page, isInMiddle);
        }
    }
}
