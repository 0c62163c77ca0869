using Jalvabex.Sports.Common.InversionofControl;

namespace Jalvabex.Sports.Common.Exceptions
{
    /// <summary>
    /// 异常处理中心
    /// </summary>
    [Resolve(typeof(Imp.ExceptionCenter))]
    public interface IExceptionCenter
    {
        void AddHandler(IExceptionHandler handler);

        /// <summary>
        /// True when a registered handler took the exception.
        /// </summary>
        bool Handle(System.Exception exception);
    }
}
