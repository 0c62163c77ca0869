using System.Threading.Tasks;
using Jalvabex.Sports.Common.InversionofControl;
using Windows.UI.Xaml.Controls;

// ReSharper disable once CheckNamespace
namespace Jalvabex.Sports.Common.UI.Controls.Warning
{
    /// <summary>
    /// toast messag组件
    /// </summary>
    [Resolve(typeof(Common.UI.Warning.ToastMessage))]
    public interface IToastMessage
    {
        /// <summary>
        /// 显示toast消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="page"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        Task ShowToastMessage(string msg, Page page, int? second = null);

        /// <summary>
        /// 关闭提示..
        /// </summary>
        void CloseToastMessage();
    }
}
