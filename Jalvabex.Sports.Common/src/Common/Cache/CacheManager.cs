/*
 * Static entry points for a memoizing cache. Cache runs an async producer only when no live entry
 * matches the given keys and parameters, and RemoveCache drops entries chosen by predicates. Both
 * hand off to a new CacheManagerInternal each time, whose state lives in the shared
 * CacheStorage.Instance, so that storage must be initialised before either is called.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Common.Cache
{
    public class CacheManager
    {
       

        /// <summary>
        /// 请求事件缓存函数
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="func">操作函数 比如从数据库取东西 比如从Web取东西 比如直接计算什么</param>
        /// <param name="cacheStrategy">如何缓存 </param>
        /// <param name="cacheKey">关键Key 缓存的唯一识别</param>
        /// <returns>返回的函数</returns>
        public static async Task<T> Cache<T>(
            System.Func<Task<T>> func,
            CacheStrategy cacheStrategy = null,
            IList<string> param = null,
            IList<string> cacheKey = null)
        {
            return await new CacheManagerInternal().Cache(func, param, cacheStrategy, cacheKey);
        }

        public static void RemoveCache(System.Func<IList<string>, bool> keyJudge, System.Func<IList<string>, bool> paramsJudge = null)
        {
            new CacheManagerInternal().RemoveCache(keyJudge, paramsJudge);
        }

       
    }
}
