/*
 * Keeps one file at a path relative to the app's local data folder and reads and writes models
 * there as JSON. Exists and FolderExists check for the file and its parent folder by trying to
 * fetch them and treating FileNotFoundException as absence. Stream uses those checks to decide
 * whether to open or create the file. LoadModel and SaveModel build on Stream. Each call looks the
 * file up again by path, and no handle is kept between calls.
 */
using Newtonsoft.Json;
using Jalvabex.Sports.Common;
using Jalvabex.Sports.Common.Extensions;
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using Jalvabex.Sports.Storage.Common;

namespace Jalvabex.Sports.Storage.Universal.Common.Imp
{
    public class FileImp : IFile
    {
        private String path;

        public string Path
        {
            get { return path; }
        }

        /// <summary>
        /// This is the app's local data folder, set once in the constructor, and every path is
        /// resolved against it.
        /// </summary>
        private StorageFolder baseFolder;

        public FileImp(String path)
        {

            this.path = path;

            this.InitBaseFolder();

        }

        private void InitBaseFolder()
        {
            this.baseFolder = ApplicationData.Current.LocalFolder;
        }

        /// <summary>
        /// Any error other than FileNotFoundException propagates to the caller.
        /// </summary>
        public async Task<bool> Exists()
        {
            try
            {
                await baseFolder.GetFileAsync(this.path);

                return true;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// This checks the parent directory, for example "data" for "data/settings.json".
        /// </summary>
        async Task<bool> FolderExists()
        {
            try
            {
                await baseFolder.GetFolderAsync(System.IO.Path.GetDirectoryName(path));

                return true;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Write access creates whatever is missing, but read access needs both the folder and the
        /// file and throws ArgumentException otherwise.
        /// </summary>
        public async Task<Stream> Stream(bool readOnly = false)
        {

            var hasFolder = await FolderExists();

            if (hasFolder)
            {
                var hasFile = await Exists();

                if (hasFile)
                {

                    var file = await baseFolder.GetFileAsync(this.path);
                    return readOnly ? await file.OpenStreamForReadAsync() : await file.OpenStreamForWriteAsync();
                }
                else
                {

                    if (readOnly)
                    {
                        throw new ArgumentException("文件不存在，只读方式获取Stream是无意义的");
                    }

                    // This is reached only after the file was found absent, so default creation
                    // cannot collide with an existing file.
                    var file = await baseFolder.CreateFileAsync(this.path);

                    return await file.OpenStreamForWriteAsync();
                }
            }
            else
            {

                if (readOnly)
                {
                    throw new ArgumentException("文件夹不存在，只读方式获取Stream是无意义的");
                }

                // The parent directory is created first so that CreateFileAsync has a folder to
                // place the file in.
                var dirName = System.IO.Path.GetDirectoryName(this.path);

                await baseFolder.CreateFolderAsync(dirName);
                var file = await baseFolder.CreateFileAsync(this.path);
                return await file.OpenStreamForWriteAsync();
            }


        }

        public async Task<T> LoadModel<T>() where T : new()
        {
            var has = await Exists();

            if (!has)
            {
                // A missing file yields a default T rather than an error, so Stream(true) never
                // runs on an absent file here.
                return new T();
            }

            using (var stream = await Stream(true))
            {
                var data = await stream.ReadStringAsync();

                return JsonConvert.DeserializeObject<T>(data);
            }

        }

        public async Task SaveModel(object model)
        {
            var has = await Exists();

            if (has)
            {
                // Deleting first makes the write stream start on an empty file, so no trailing
                // bytes from longer old JSON remain.
                await this.Delete();
            }

            using (var stream = await Stream(false))
            {
                var data = JsonConvert.SerializeObject(model);
                await stream.WriteStringAsync(data);
            }
        }

        public async Task Delete()
        {

            // GetFileAsync throws if the file is absent, which is why SaveModel calls Exists
            // before Delete.
            var file = await baseFolder.GetFileAsync(this.Path);

            await file.DeleteAsync();
        }
    }
}
