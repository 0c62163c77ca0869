using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.UI.WorkerServices.Exceptions;
using Jalvabex.Sports.Common.Exceptions;
using Windows.UI.Xaml;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers
{
    /// <summary>
    /// 异常初始化器
    /// </summary>
    class ExceptionInitializer
    {

        /// <summary>
        /// Unhandled exceptions go to the ExceptionManager; one that its handlers take does not end
        /// the app.
        /// </summary>
        public void Init()
        {
            var manager = new ExceptionManager();
            Application.Current.UnhandledException += (sender, e) => e.Handled = manager.Handle(e.Exception);
        }

     
    }
}
