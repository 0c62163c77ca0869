/*
 * Keeps responses in memory, keyed by the request URL followed by each parameter key and value
 * joined with no separator. GetCache returns the stored object cast to T, or the default when
 * absent. AddCache keeps only the first value for each key.
 */
using Jalvabex.Sports.Server.Common.RequestModel;
using System.Collections.Generic;

namespace Jalvabex.Sports.Server.Common.Cache
{
    public class CacheHelper
    {
        private IDictionary<string, object> caches = new Dictionary<string, object>();

        public T GetCache<T>(RestRequest request)
        {
            var key = this.GenerateKey(request);
            if (caches.ContainsKey(key))
            {
                return (T)caches[key];
            }
            return default(T);
        }

        public void AddCache(RestRequest request, object cache)
        {
            // The check runs before the add, so up to 301 entries are held. With 301 stored, the
            // next add first empties the whole cache.
            if (caches.Count>300)
            {
                caches.Clear();
            }
            var key = this.GenerateKey(request);
            if (!caches.ContainsKey(key))
            {
                caches.Add(key, cache);
            }

        }
        private string GenerateKey(RestRequest restRequest)
        {
            string key = restRequest.Url;
            foreach (var req in restRequest.ParamDic)
            {
                key += req.Key + req.Value;
            }
            return key;
        }
    }
}
