/*
 * Holds the process-wide list of cache entries and mirrors additions and deletions to an
 * ICacheStorageSaver, under a path built from each entry's Guid. Init must be awaited once with a
 * saver: it stores the saver and reloads every saved entry, and until then Caches and AddCache
 * throw ArgumentException. Instance is one shared object, though the public constructor can create
 * others.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Common.Cache
{
    /// <summary>
    /// 缓存存储器
    /// </summary>
    public class CacheStorage
    {
        /// <summary>
        /// 实例化
        /// </summary>
        private static CacheStorage instance = new CacheStorage();

        /// <summary>
        /// 实例化
        /// </summary>
        public static CacheStorage Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CacheStorage()
        {
            // The list exists from construction, so LoadFromStorage appends reloaded entries to it
            // rather than replacing it.
            Caches = new List<CacheItem>();
        }

        /// <summary>
        /// 保存缓存储存类
        /// </summary>
        private ICacheStorageSaver cacheStorageSaver;

        /// <summary>
        /// 从Storage里面读取
        /// </summary>
        /// <returns>任务对象</returns>
        public async Task LoadFromStorage()
        {
            if (this.cacheStorageSaver == null)
            {
                throw new ArgumentException("尚未初始化CacheStorage");
            }

            // Every Guid the saver reports is loaded from its Cache/{guid} path and appended;
            // entries already in the list are kept.
            var storageGuids = this.cacheStorageSaver.LoadStorageCacheGuids();

            foreach (var guid in storageGuids)
            {
                string path = this.GetPathByGuid(guid);
                var cacheItem = await this.cacheStorageSaver.LoadStorageCache<CacheItem>(path);
                this.caches.Add(cacheItem);
            }
        }

        /// <summary>
        /// 缓存
        /// </summary>
        private IList<CacheItem> caches;

        /// <summary>
        /// 缓存实体
        /// </summary>
        public IList<CacheItem> Caches
        {
            get
            {
                // Reading Caches before Init throws, even though the list already exists from
                // construction.
                if (this.cacheStorageSaver == null)
                {
                    throw new ArgumentException("尚未初始化CacheStorage");
                }

                return this.caches;
            }

            set
            {
                this.caches = value;
            }
        }

        /// <summary>
        /// 根据guid获取地址
        /// </summary>
        /// <param name="guid">缓存guid</param>
        /// <returns>缓存地址</returns>
        private string GetPathByGuid(Guid guid)
        {
            // The path is Cache/ followed by the Guid's default hyphenated text, and the same path
            // is used to save, load and delete.
            return string.Format("Cache/{0}", guid.ToString());
        }

        /// <summary>
        /// 添加缓存
        /// </summary>
        /// <param name="cacheItem">缓存实体</param>
        public void AddCache(CacheItem cacheItem)
        {
            if (this.cacheStorageSaver == null)
            {
                throw new ArgumentException("尚未初始化CacheStorage");
            }

            // The entry is added to the in-memory list first and then written to the saver under
            // its Guid path.
            this.caches.Add(cacheItem);
            var path = this.GetPathByGuid(cacheItem.Guid);
            this.cacheStorageSaver.SaveStorageCache(cacheItem.Guid, path, cacheItem);
        }

        /// <summary>
        /// 删除缓存
        /// </summary>
        /// <param name="cacheGuid">guid</param>
        public void RemoveCache(Guid cacheGuid)
        {
            // Only the saver's copy is deleted; callers remove the entry from Caches themselves,
            // as CacheManagerInternal does.
            string path = this.GetPathByGuid(cacheGuid);
            this.cacheStorageSaver.DeleteStorageCache(cacheGuid, path);
        }

        /// <summary>
        /// Guid
        /// </summary>
        public IList<Guid> StorageGuid { get; set; }


        /// <summary>
        /// 初始化缓存存储
        /// </summary>
        /// <param name="saver">存储类</param>
        /// <returns>异步任务类</returns>
        public async Task Init(ICacheStorageSaver saver)
        {
            // The saver must be set before loading, because LoadFromStorage throws while it is
            // null.
            this.cacheStorageSaver = saver;
            await this.LoadFromStorage();
        }        
    }
}
