using System;

namespace Jalvabex.Sports.Common.Cache
{
    /// <summary>
    /// 缓存策略
    /// 
    /// 这个有个地方需要注意呀 实例化就是他认为你希望他帮你缓存 所以得是你自己希望缓存的时候才实例化，如果不说i明是缓存了 那么就不要实例化缓存策略
    /// </summary>
    public class CacheStrategy
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CacheStrategy()
        {
            // Defaults: answer from memory, cache in memory, save to storage, keep for one day
            // (TimeSpan(1,0,0,0)), and call the function on a miss. A null strategy gets a
            // different default with IsSaveStorage false.
            this.IsUseCacheData = true;
            this.IsCache = true;
            this.IsSaveStorage = true;
            this.CacheTime = new TimeSpan(1, 0, 0, 0);

            this.IsFreshCache = true;
        }

        /// <summary>
        /// 是否用内存数据快速响应
        /// </summary>
        public bool IsUseCacheData { get; set; }

        /// <summary>
        /// 是否缓存到内存
        /// </summary>
        public bool IsCache { get; set; }

        /// <summary>
        /// 缓存时间
        /// </summary>
        public TimeSpan CacheTime { get; set; }

        /// <summary>
        /// 储存到实体存储器中
        /// </summary>
        public bool IsSaveStorage { get; set; }

        /// <summary>
        /// 请求新的缓存
        /// </summary>
        public bool IsFreshCache { get; set; }
    }
}
