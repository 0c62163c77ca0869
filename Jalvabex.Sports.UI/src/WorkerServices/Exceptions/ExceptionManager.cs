/*
 * Sets up the exception center used for unhandled exceptions. The center comes from the Ioc
 * container, and four handlers are registered on it, the last one keyed on the base Exception
 * type. Handle forwards to the center and returns its result.
 */
using System;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.UI.WorkerServices.Exceptions.Handlers;
using Windows.Storage;
using Jalvabex.Sports.Common.Exceptions;


namespace Jalvabex.Sports.UI.WorkerServices.Exceptions
{
    /// <summary>
    /// 异常管理者
    /// </summary>
    class ExceptionManager
    {
        IExceptionCenter exceptionCenter;
        public ExceptionManager()
        {
            exceptionCenter = Ioc<IExceptionCenter>.Create();
            InitCenter();
        }

        /// <summary>
        /// 处理异常
        /// </summary>
        /// <param name="exception"></param>
        /// <returns>如果被处理，说明实现了自定义处理逻辑。返回true。没有，则返回false</returns>
        public bool Handle(Exception exception)
        {
            return exceptionCenter.Handle(exception);
        }

        /// <summary>
        /// The three network-failure handlers are added before the general one keyed on
        /// System.Exception.
        /// </summary>
        void InitCenter()
        {
            //网断开
            exceptionCenter.AddHandler(new NetworkBrokenCanceledExceptionHandler());
            exceptionCenter.AddHandler(new NetworkBrokenNotFoundExceptionHandler());
            exceptionCenter.AddHandler(new NetworkBrokenNotFound2ExceptionHandler());
            //无法确定的异常
            exceptionCenter.AddHandler(new GeneralExceptionHandler());

        }

    }
}
