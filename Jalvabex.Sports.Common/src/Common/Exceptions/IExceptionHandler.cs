using System;

namespace Jalvabex.Sports.Common.Exceptions
{
    /// <summary>
    /// 异常处理器：处理 ExceptionType 及其子类的异常
    /// </summary>
    public interface IExceptionHandler
    {
        Type ExceptionType { get; }

        void Handle(Exception exception);
    }
}
