/*
 * Looks up, stores and evicts memoized results held in the shared CacheStorage singleton. Cache
 * first prunes expired entries. It then looks for an entry whose parameter list and key list equal
 * the request element by element, and returns it on a hit. On a miss it awaits the producer and
 * records the result with the current time and a new Guid. Duplicate matches collapse to the
 * newest, and each eviction goes to both the in-memory list and the storage saver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Common.Cache
{
    /// <summary>
    /// 内部缓存管理器
    /// </summary>
    public class CacheManagerInternal
    {
        /// <summary>
        /// 缓存存储器
        /// </summary>
        private CacheStorage cacheStorage = CacheStorage.Instance;


        /// <summary>
        /// 缓存
        /// </summary>
        /// <typeparam name="T">返回值</typeparam>
        /// <param name="func">操作方法</param>
        /// <param name="param">参数</param>
        /// <param name="cacheStrategy">缓存策略</param>
        /// <param name="cacheKey">关键Key 缓存的唯一识别</param>
        /// <returns>操作返回值</returns>
        public async Task<T> Cache<T>(
            Func<Task<T>> func,
            IList<string> param,
            CacheStrategy cacheStrategy,
            IList<string> cacheKey = null)
        {
            // With no strategy given, results are cached and reused for one day, but IsSaveStorage
            // is false, unlike the CacheStrategy constructor's default.
            if (cacheStrategy == null)
            {
                cacheStrategy = new CacheStrategy()
                {
                    IsSaveStorage = false,
                    IsCache = true,
                    IsUseCacheData = true,
                    CacheTime = new TimeSpan(1, 0, 0, 0)
                };
            }

            if (cacheStrategy.IsCache && cacheStrategy.IsUseCacheData)
            {
                var cacheResult = this.GetCache<T>(param, cacheKey);
                // A hit whose value equals default(T), such as null or 0, counts as a miss, so the
                // producer runs again and another entry is added.
                if (!EqualityComparer<T>.Default.Equals(cacheResult, default(T)))
                {
                    return cacheResult;
                }
            }

            // With IsFreshCache off, a miss returns default(T) without calling func, so the cache
            // can be read without triggering a fetch.
            if (cacheStrategy.IsFreshCache == false)
            {
                return default(T);
            }

            var result = await func();

            // When IsCache is false the fresh result is returned but never stored; with
            // IsUseCacheData false it is stored, but the lookup above is skipped.
            if (cacheStrategy.IsCache)
            {
                this.AddCache(result, param, cacheKey, cacheStrategy);
            }

            return result;
        }

        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="param">函数参数</param>
        /// <param name="keys">Keys</param>
        /// <returns>数据</returns>
        private T GetCache<T>(IList<string> param, IList<string> keys)
        {
            // Expired entries are pruned from the live list before matching, so a stale item is
            // never returned.
            this.CheckCacheStrategy(this.cacheStorage.Caches);
            // Params and Keys must both match: null only matches null, and otherwise the lists
            // need equal length and equal strings at each position; cached Params ["a","b"]
            // matches ["a","b"] but not ["b","a"] or ["a"].
            var findedCaches = this.cacheStorage.Caches.Where(c =>
            {
                IList<string> cacheParam = c.CackeKey.Params;

                if (cacheParam == null && param == null)
                {
                    // No parameters on either side: the keys below decide.
                }
                else if (param == null)
                {
                    return false;
                }
                else if (cacheParam == null)
                {
                    return false;
                }
                else if (cacheParam.Count != param.Count)
                {
                    return false;
                }
                else
                {
                    for (int i = 0; i < cacheParam.Count; i++)
                    {
                        if (cacheParam[i] != param[i])
                        {
                            return false;
                        }
                    }
                }


                IList<string> cacheKeys = c.CackeKey.Keys;

                if (cacheKeys == null && keys == null)
                {
                    return true;
                }
                else if (cacheKeys == null)
                {
                    return false;
                }
                else if (keys == null)
                {
                    return false;
                }
                else if (cacheKeys.Count != keys.Count)
                {
                    return false;
                }
                else
                {
                    for (int i = 0; i < cacheKeys.Count; i++)
                    {
                        if (cacheKeys[i] != keys[i])
                        {
                            return false;
                        }
                    }
                }


                return true;
            }).ToList();

            // Several matches exist when the same request was cached more than once; all but the
            // newest are evicted here.
            var cacheItem = this.FindLatestAndDeleteFormer(findedCaches);
            if (cacheItem == null)
            {
                return default(T);
            }

            // An entry stored under the same keys by a call with a different T fails this test and
            // yields default(T) instead of an invalid cast.
            if (cacheItem.Result is T)
            {
                return (T)cacheItem.Result;
            }

            return default(T);
        }

        /// <summary>
        /// 移除所有以前的缓存 返回最新缓存
        /// </summary>
        /// <param name="caches">缓存列表</param>
        /// <returns>最新的缓存</returns>
        private CacheItem FindLatestAndDeleteFormer(IList<CacheItem> caches)
        {
            // Sorting newest first leaves the entry to keep at index 0, and the loop stops at i >
            // 0, so only older entries leave the list and the saver.
            var orderedCaches = caches.OrderByDescending(c =>
            {
                return c.AddTime;
            }).ToList();

            for (int i = orderedCaches.Count - 1; i > 0; i--)
            {
                this.cacheStorage.Caches.Remove(orderedCaches[i]);
                this.cacheStorage.RemoveCache(orderedCaches[i].Guid);
            }

            return orderedCaches.FirstOrDefault();
        }

        /// <summary>
        /// 检查缓存策略
        /// </summary>
        /// <param name="findedCaches">寻找的缓存</param>
        private void CheckCacheStrategy(IList<CacheItem> findedCaches)
        {
            // Walking backwards keeps RemoveAt from shifting entries not yet checked; the list
            // passed in is the storage's own Caches, so removals change it directly.
            for (int i = findedCaches.Count - 1; i >= 0; i--)
            {
                if (findedCaches[i] == null)
                {
                    findedCaches.RemoveAt(i);
                    continue;
                }

                var cacheStrategy = findedCaches[i].CacheStrategy;

                // An item added at 10:00 with a one-day CacheTime stays valid until 10:00 the next
                // day and is dropped at the first check after that.
                if (findedCaches[i].AddTime.Add(cacheStrategy.CacheTime) < DateTime.Now)
                {
                    this.cacheStorage.RemoveCache(findedCaches[i].Guid);
                    findedCaches.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 添加缓存
        /// </summary>
        /// <param name="result">结果</param>
        /// <param name="param">参数</param>
        /// <param name="keys">Keys</param>
        /// <param name="cacheStrategy">缓存策略</param>
        private void AddCache(object result, IList<string> param, IList<string> keys, CacheStrategy cacheStrategy)
        {
            // AddTime orders duplicates and drives expiry; the new Guid names the saver's copy
            // under Cache/{guid}.
            var cacheItem = new CacheItem()
            {
                Result = result,
                CackeKey = new CacheKey() { Params = param, Keys = keys },
                CacheStrategy = cacheStrategy,
                AddTime = DateTime.Now,
                Guid = Guid.NewGuid()
            };

            this.cacheStorage.AddCache(cacheItem);
        }

        /// <summary>
        /// 移除缓存
        /// </summary>
        /// <param name="keyJudge">Key判断</param>
        /// <param name="paramsJudge">参数判断</param>
        public void RemoveCache(Func<IList<string>, bool> keyJudge, Func<IList<string>, bool> paramsJudge = null)
        {
            // keyJudge is required and receives the entry's Keys, which may be null; paramsJudge,
            // when given, must also accept Params for the entry to be removed.
            var cacheItems = this.cacheStorage.Caches.Where(c =>
            {
                if (!keyJudge(c.CackeKey.Keys))
                {
                    return false;
                }

                if (paramsJudge != null && !paramsJudge(c.CackeKey.Params))
                {
                    return false;
                }

                return true;
            }).ToList();

            // Matches were copied by ToList first, so removing them from Caches does not disturb
            // the enumeration that found them.
            foreach (var cacheItem in cacheItems)
            {
                this.cacheStorage.Caches.Remove(cacheItem);
                this.cacheStorage.RemoveCache(cacheItem.Guid);
            }
        }
    }
}
