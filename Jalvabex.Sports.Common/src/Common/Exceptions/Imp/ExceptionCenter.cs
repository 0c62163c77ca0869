/*
 * Routes an exception to the one registered handler whose ExceptionType is the closest match in
 * the exception's inheritance chain. AddHandler accepts only Exception or its subclasses, and at
 * most one handler per type. Handle returns false when no handler covers the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Jalvabex.Sports.Common.Exceptions.Imp
{
    /// <summary>
    /// 异常处理中心
    /// </summary>
    public class ExceptionCenter : IExceptionCenter
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ExceptionCenter()
        {
            this.handlers = new List<IExceptionHandler>();
        }

        /// <summary>
        /// 添加处理器
        /// </summary>
        /// <param name="handler">处理器</param>
        public void AddHandler(IExceptionHandler handler)
        {
            if (!handler.ExceptionType.GetTypeInfo().IsSubclassOf(typeof(Exception)) && handler.ExceptionType != typeof(Exception))
            {
                throw new ArgumentException("ExceptionType should be exception");
            }

            if (this.handlers.Count(c => c.ExceptionType == handler.ExceptionType) != 0)
            {
                throw new ArgumentException("One exception type mustn't has mutiple handler");
            }

            this.handlers.Add(handler);
        }

        /// <summary>
        /// 所有注册的异常处理器
        /// </summary>
        private IList<IExceptionHandler> handlers;

        /// <summary>
        /// 处理方法
        /// </summary>
        /// <param name="exception">异常</param>
        /// <returns>是否已经处理</returns>
        public bool Handle(System.Exception exception)
        {
            // A handler qualifies if its type is the exception's own type, compared by full name,
            // or any base class of it.
            var validHandlers = this.handlers.Where(c => exception.GetType().FullName == c.ExceptionType.FullName || exception.GetType().GetTypeInfo().IsSubclassOf(c.ExceptionType));

            if (validHandlers == null || validHandlers.Count() == 0)
            {
                return false;
            }

            var currentExceptionType = exception.GetType();
            // Climbing base types from the exception's own type reaches the most specific handler
            // first; with handlers for Exception and ArgumentException, an ArgumentNullException
            // stops at ArgumentException.
            while (validHandlers.Count(c => c.ExceptionType == currentExceptionType) == 0)
            {
                currentExceptionType = currentExceptionType.GetTypeInfo().BaseType;
            }

            // Single finds no duplicates here because AddHandler rejects a second handler for the
            // same type.
            var matchHandler = validHandlers.Single(c => c.ExceptionType == currentExceptionType);

            matchHandler.Handle(exception);

            return true;
        }
    }
}
