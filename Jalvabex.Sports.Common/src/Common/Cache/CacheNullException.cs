using System;

namespace Jalvabex.Sports.Common.Cache
{
    /// <summary>
    /// 缓存数据异常
    /// </summary>
    public class CacheNullException : Exception
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CacheNullException()
        {
        }
    }
}
