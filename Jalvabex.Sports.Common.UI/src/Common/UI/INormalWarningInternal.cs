using System;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
// ReSharper disable once CheckNamespace
namespace Jalvabex.Sports.Common.UI
{
    /// <summary>
    /// 警告提示
    /// </summary>
    public interface INormalWarningInternal
    {
        /// <summary>
        /// 显示对话警告
        /// </summary>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        Task<bool> Show(string message, string caption = "");
        /// <summary>
        /// 显示小小的警告..通常在顶部slider下面 
        /// </summary>
        /// <param name="message"></param>
        /// <param name="page"></param>
        void ShowNegligible(string message, Page page = null);

        /// <summary>
        /// 系统显示繁忙提示的窗口
        /// </summary>
        /// <param name="task">要做的任务</param>
        /// <param name="page">显示提示窗口内容的时候..显示这个窗口需要的实例.如果还没有就创建一个.比如APP中的第一屏加载</param>
        /// <param name="isInMiddle">是否永远显示在中间..</param>
        Task DoBusyWork(Func<Task> task, Page page = null, bool isInMiddle = true);

        /// <summary>
        /// 系统显示繁忙窗口
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="task">要做的任务</param>
        /// <param name="page">显示提示窗口内容的时候..显示这个窗口需要的实例.如果还没有就创建一个.比如APP中的第一屏加载</param>
        /// <param name="isInMiddle">是否永远显示在中间..</param>
        Task<T> DoBusyWork<T>(Func<Task<T>> task, Page page = null, bool isInMiddle = true);
    }
}
