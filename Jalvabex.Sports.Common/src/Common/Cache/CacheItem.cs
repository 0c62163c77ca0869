using System;

namespace Jalvabex.Sports.Common.Cache
{
    /// <summary>
    /// 缓存对象
    /// </summary>
    public class CacheItem
    {
        /// <summary>
        /// Result
        /// </summary>
        public object Result { get; set; }

        /// <summary>
        /// CacheKey
        /// </summary>
        public CacheKey CackeKey { get; set; }

        /// <summary>
        /// 缓存策略
        /// </summary>
        public CacheStrategy CacheStrategy { get; set; }


        /// <summary>
        /// 添加的时间
        /// </summary>
        public DateTime AddTime { get; set; }

        /// <summary>
        /// 全局识别码
        /// </summary>
        public Guid Guid { get; set; }
    }

}
