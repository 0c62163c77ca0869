/*
 * Static factory that returns a file wrapper for a given path, or a settings store for a model
 * type.
 */
using Jalvabex.Sports.Storage.Universal.Common.Imp;

namespace Jalvabex.Sports.Storage.Common
{
    public class StorageProvider
    {
        public static IFile File(string path)
        {
            return new FileImp(path);
        }
        public static ISetting<T> Setting<T>() where T : new()
        {
            return new SettingImp<T>();
        }
    }
}
