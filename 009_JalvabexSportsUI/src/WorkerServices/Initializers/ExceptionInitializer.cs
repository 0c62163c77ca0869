using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.UI.WorkerServices.Exceptions;
using Jalvabex.Sports.Common.Exceptions;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers
{
    /// <summary>
    /// 异常初始化器
    /// </summary>
    class ExceptionInitializer
    {

        /// <summary>
        /// Currently does nothing, so ApplicationInitializer registers no exception handling
        /// through it.
        /// </summary>
        public void Init()
        {
        }

     
    }
}
