/*
 * Shows transient messages and a busy indicator over a page. The message calls get an
 * IToastMessage from Ioc and forward to it. DoBusyWork finds the page's root Grid, adds an overlay
 * Grid holding an indeterminate ProgressBar on the UI thread, awaits the caller's task, and
 * removes the overlay in a finally block even when the task throws. Each static entry point
 * creates a fresh TrayStayHelperInternal, which has no fields, so calls share no state.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Jalvabex.Sports.Common.UI.Controls.Warning;
using Jalvabex.Sports.Common.InversionofControl;
namespace Jalvabex.Sports.Common.UI
{
    /// <summary>
    /// 手机通知栏显示提示信息帮助类
    /// </summary>
    public class TrayStayHelper
    {
        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="message">提示信息</param>
        /// <param name="second">存活时间：相应秒数</param>
        public static void ShowMessage(string message, Page page,  int second = 2)
        {
            var helper = new TrayStayHelperInternal();
            helper.ShowMessage(message, page, second);
        }

        public static void CloseMessage()
        {
            var helper =  new TrayStayHelperInternal();
            helper.CloseMessage();
        }

        public async static Task DoBusyWork(Func<Task> task, Page page, bool isInMiddle)
        {
            var helper = new TrayStayHelperInternal();
            await helper.DoBusyWork(task, page, isInMiddle);
        }

        public async static Task<T> DoBusyWork<T>(Func<Task<T>> task, Page page, bool isInMiddle)
        {
            var helper = new TrayStayHelperInternal();
            return await helper.DoBusyWork(task, page, isInMiddle);
        }
    }

    /// <summary>
    /// TrayStayHelper的异步实现
    /// 主要用于解决单一实例的问题
    /// </summary>
    class TrayStayHelperInternal
    {
        public void ShowMessage(string message, Page page, int second = 3)
        {
           var toast= Ioc<IToastMessage>.Create();
           toast.ShowToastMessage(message, page, second);
        }

        public void CloseMessage()
        {
            var toast = Ioc<IToastMessage>.Create();
            toast.CloseToastMessage();
        }

        public async Task DoBusyWork(Func<Task> task, Page page, bool isInMiddle)
        {
            // Throws ArgumentException before any overlay is added if the page's root is not a
            // Grid.
            var rootGrid = GetRootPanel(page);
            var floatGrid = new Grid();

            //add progress bar
            await AddProgressBarToRootGrid(rootGrid, floatGrid, isInMiddle);

            try
            {
                //run a busy work task
                await task();
            }
            finally
            {
                //remove progress bar
                rootGrid.Children.Remove(floatGrid);
            }
        }

        public async Task<T> DoBusyWork<T>(Func<Task<T>> task, Page page, bool isInMiddle)
        {
            var rootGrid = GetRootPanel(page);
            var floatGrid = new Grid();

            //add progress bar
            await AddProgressBarToRootGrid(rootGrid, floatGrid, isInMiddle);

            try
            {
                //run a busy work task
                return await task();
            }
            finally
            {
                //remove progress bar
                PageHelper.SyncRun<bool>(() => rootGrid.Children.Remove(floatGrid));
            }
        }

        private Grid GetRootPanel(Page page)
        {
            Grid rootGrid;
            // The root Grid is either the content of a ResolutionAdapter wrapper or the page
            // content itself; any other layout gives null.
            if (page.Content is Jalvabex.Sports.UI.ResolutionAdapter)
            {
                //some page(Main...etc), root is UserControl
                rootGrid = (page.Content as Jalvabex.Sports.UI.ResolutionAdapter).Content as Grid;
            }
            else
            {
                //some page(AddCredit...etc), not have ResolutionAdapter
                rootGrid = page.Content as Grid;
            }

            if (rootGrid == null)
            {
                throw new ArgumentException(page + "页面的最底层控件应该是Grid,请改一下.");
            }

            return rootGrid;
        }

        private async static Task AddProgressBarToRootGrid(Grid rootGrid, Grid floatGrid, bool isInMiddle)
        {
            var progressBar = new ProgressBar();
            progressBar.IsIndeterminate = true;

            // In the middle case the overlay takes the root's height as measured now, so a later
            // resize does not change it; otherwise it sits at the top.
            if (isInMiddle)
            {
                floatGrid.Height = rootGrid.ActualHeight;
            }
            else
            {
                floatGrid.VerticalAlignment = VerticalAlignment.Top;
            }

            // Spanning ten rows lets the overlay cover multi-row root layouts; XAML clamps a span
            // that is larger than the row count.
            Grid.SetRowSpan(floatGrid, 10);
            floatGrid.Children.Add(progressBar);
            
            //only main thread can change the UI
            await PageHelper.SyncRun(() => rootGrid.Children.Add(floatGrid));

        }
    }
}
