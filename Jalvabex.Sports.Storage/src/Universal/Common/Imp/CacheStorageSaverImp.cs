/*
 * Stores cache items as files under the app's local folder. CacheStorage passes slash-separated
 * paths, LocalPath converts them, and StorageProvider files load, save and delete the models.
 */
using Jalvabex.Sports.Common.Cache;
using Jalvabex.Sports.Storage.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Storage.Universal.Common.Imp
{
    /// <summary>
    /// Each cache item is a file named by its guid in the local folder's "Cache" folder.
    /// </summary>
    public class CacheStorageSaverImp : ICacheStorageSaver
    {
        private const string cacheFolder = "Cache";

        public IList<Guid> LoadStorageCacheGuids()
        {
            var guids = new List<Guid>();
            // Lists the Cache folder directly with System.IO; a missing folder yields an empty
            // list.
            var folder = System.IO.Path.Combine(Windows.Storage.ApplicationData.Current.LocalFolder.Path, cacheFolder);
            if (Directory.Exists(folder))
            {
                foreach (var file in Directory.GetFiles(folder))
                {
                    Guid guid;
                    // Only file names that parse as a guid count; any other file is skipped.
                    if (Guid.TryParse(System.IO.Path.GetFileName(file), out guid))
                    {
                        guids.Add(guid);
                    }
                }
            }
            return guids;
        }

        public async Task<T> LoadStorageCache<T>(string path) where T : new()
        {
            return await StorageProvider.File(LocalPath(path)).LoadModel<T>();
        }

        public async Task SaveStorageCache(Guid guid, string path, CacheItem cacheItem)
        {
            await StorageProvider.File(LocalPath(path)).SaveModel(cacheItem);
        }

        public async Task DeleteStorageCache(Guid guid, string path)
        {
            var file = StorageProvider.File(LocalPath(path));
            // Deletes only an existing file, so removing an absent item does nothing.
            if (await file.Exists())
            {
                await file.Delete();
            }
        }

        /// <summary>
        /// CacheStorage writes "Cache/{guid}"; the folder API wants the platform's separator.
        /// </summary>
        private static string LocalPath(string path)
        {
            // For example, "Cache/abc" becomes "Cache\abc" where the separator is a backslash.
            return path.Replace('/', System.IO.Path.DirectorySeparatorChar);
        }
    }
}
