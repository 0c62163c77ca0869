using System.Collections.Generic;

namespace Jalvabex.Sports.Common.Cache
{
    /// <summary>
    /// 缓存Key
    /// </summary>
    public class CacheKey
    {
        /// <summary>
        /// 关键的key
        /// </summary>
        public IList<string> Keys { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public IList<string> Params { get; set; }
    }
}
