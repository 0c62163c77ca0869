/*
 * A static facade that forwards confirm dialogs, lightweight messages and busy-indicator work to
 * one INormalWarningInternal implementation. Init must supply that implementation first, because
 * every method dereferences it.
 */
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.Common.UI
{
    using System;
    using System.Threading.Tasks;

    public class NormalWarning
    {
        /// <summary>
        /// Set only by Init; a later Init replaces it for all callers.
        /// </summary>
        static INormalWarningInternal normalWarningInternal;

        public static void Init( INormalWarningInternal normalWarningInternalParam)
        {
            normalWarningInternal = normalWarningInternalParam;
        }

        /// <summary>
        /// 显示一个模态对话框，提示用户确认
        /// </summary>
        /// <param name="message">文本消息</param>
        /// <param name="caption">可选的标题</param>
        /// <returns>是否点击'是'的结果</returns>
        public static async Task<bool> ShowConfirm(string message, string caption = "")
        {
            return await normalWarningInternal.Show(message,caption);
        }

        /// <summary>
        /// 显示一个轻量的提示，用户无需交互
        /// </summary>
        public static void ShowNegligible(string message,Page page = null)
        {
            normalWarningInternal.ShowNegligible(message, page);
        }

        /// <summary>
        /// page and isInMiddle are passed through unchanged, so their effect on the busy display
        /// depends on the implementation.
        /// </summary>
        public static async Task DoBusyWork(Func<Task> task, Page page = null, bool isInMiddle = false)
        {
            await normalWarningInternal.DoBusyWork(task, page, isInMiddle);
        }

        /// <summary>
        /// This generic overload returns the task's result once the implementation finishes its
        /// busy handling.
        /// </summary>
        public static async Task<T> DoBusyWork<T>(Func<Task<T>> task, Page page = null, bool isInMiddle = false)
        {
            return await normalWarningInternal.DoBusyWork<T>(task, page, isInMiddle);
        }


    }
}
