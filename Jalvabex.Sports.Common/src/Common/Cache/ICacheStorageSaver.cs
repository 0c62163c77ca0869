using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Common.Cache
{
    /// <summary>
    /// 缓存的实体存储器：每个缓存项按 guid 存一份
    /// </summary>
    public interface ICacheStorageSaver
    {
        /// <summary>
        /// The guids of the cache items in storage.
        /// </summary>
        IList<Guid> LoadStorageCacheGuids();

        Task<T> LoadStorageCache<T>(string path) where T : new();

        /// <summary>
        /// CacheStorage does not wait for the write.
        /// </summary>
        Task SaveStorageCache(Guid guid, string path, CacheItem cacheItem);

        Task DeleteStorageCache(Guid guid, string path);
    }
}
