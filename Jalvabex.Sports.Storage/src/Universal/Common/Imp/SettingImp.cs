/*
 * Keeps one settings model per type T in a file under the Settings folder, named by the type's
 * full name. Get and Set each build a new file object for that path and hand loading or saving to
 * it, so this class holds no cached value.
 */
using Jalvabex.Sports.Storage.Common;
using System;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Storage.Universal.Common.Imp
{
    public class SettingImp<T> : ISetting<T>
        where T : new()
    {
        private string configBaseFolder = @"Settings";
        private string key
        {
            get
            {
                // For T named App.Options, the path becomes Settings/App.Options, with the
                // separator chosen by Path.Combine for the platform.
                return typeof(T).FullName;
            }

        }
        public async Task<T> Get()
        {
            return await this.Read();
        }

        public async Task Set(T model)
        {
            await this.Write(model);
        }

        private async Task Write(object model)
        {
            IFile file = StorageProvider.File(System.IO.Path.Combine(this.configBaseFolder, this.key));
            await file.SaveModel(model);
        }
        private async Task<T> Read()
        {
            IFile file = StorageProvider.File(System.IO.Path.Combine(this.configBaseFolder, this.key));
            return await file.LoadModel<T>();
        }

    }
}
