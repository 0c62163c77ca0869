/*
 * Static UI-thread helpers: a stored dispatcher lets background code run a delegate on the UI
 * thread and await its completion, optionally getting a value back, and the current page is read
 * from the window's root Frame.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.Common.UI
{
    public class PageHelper
    {
        /// <summary>
        /// Null until InitDispatcher runs on the UI thread; both SyncRun overloads need it set
        /// first.
        /// </summary>
        public static CoreDispatcher Dispatcher;

        public static void InitDispatcher()
        {
            Dispatcher = Window.Current.Dispatcher;
        }

        /// <summary>
        /// 获取当前page
        /// </summary>
        /// <returns>当前page</returns>
        public static Page GetCurrentPage()
        {
            var frame = Window.Current.Content as Frame;
            // Expects the window content to be a Frame; otherwise frame is null and this line
            // throws.
            return frame.Content as Page;
        }

        /// <summary>
        /// 同步执行void返回类型的异步方法.
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public async static Task SyncRun(Action action)
        {
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => action());
        }

        /// <summary>
        /// 同步执行有返回类型的异步方法
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="action"></param>
        /// <returns>相应的返回类型</returns>
        public async static Task<T> SyncRun<T>(Func<T> action)
        {
            T result = default(T);
            // RunAsync completes after the delegate has run, so result holds the delegate's value,
            // not default(T), when returned.
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => result = action());
            return result;
        }
    }
}
