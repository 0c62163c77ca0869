// Stand-in for Windows.Storage in the net10.0 build: the app's local folder is a folder on disk,
// named by the JALVABEX_LOCAL_FOLDER environment variable (by default under the user's local
// application data). Only the members the parts call; a missing file or folder throws
// FileNotFoundException, as on Windows.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Windows.Storage
{
    public sealed class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();

        public StorageFolder LocalFolder
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("JALVABEX_LOCAL_FOLDER");
                if (string.IsNullOrEmpty(path))
                {
                    path = global::System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JalvabexSports", "LocalState");
                }
                Directory.CreateDirectory(path);
                return new StorageFolder(path);
            }
        }
    }

    public sealed class StorageFolder
    {
        internal StorageFolder(string path)
        {
            Path = path;
        }

        public string Path { get; }

        string Full(string name)
        {
            return global::System.IO.Path.Combine(Path, name.Replace('\\', '/'));
        }

        public async Task<StorageFile> GetFileAsync(string name)
        {
            await Task.Yield();
            var path = Full(name);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The system cannot find the file specified.", path);
            }
            return new StorageFile(path);
        }

        public async Task<StorageFolder> GetFolderAsync(string name)
        {
            await Task.Yield();
            var path = Full(name);
            if (!Directory.Exists(path))
            {
                throw new FileNotFoundException("The system cannot find the file specified.", path);
            }
            return new StorageFolder(path);
        }

        /// <summary>
        /// Unlike Windows, there is no overload that takes a CreationCollisionOption, so an
        /// existing file always fails, which here comes as the IOException of FileMode.CreateNew.
        /// </summary>
        public async Task<StorageFile> CreateFileAsync(string name)
        {
            await Task.Yield();
            var path = Full(name);
            new FileStream(path, FileMode.CreateNew).Dispose();
            return new StorageFile(path);
        }

        public async Task<StorageFolder> CreateFolderAsync(string name)
        {
            await Task.Yield();
            var path = Full(name);
            if (Directory.Exists(path))
            {
                throw new IOException("Cannot create a file when that file already exists.");
            }
            Directory.CreateDirectory(path);
            return new StorageFolder(path);
        }
    }

    /// <summary>
    /// OpenStreamFor…Async are extension methods on Windows (System.IO.WindowsRuntimeStorageExtensions);
    /// as members here, the same calls compile.
    /// </summary>
    public sealed class StorageFile
    {
        internal StorageFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>
        /// The file is opened before the task is returned, so a missing file throws from the call
        /// itself rather than from the awaited task, as the Windows extension method does.
        /// </summary>
        public Task<Stream> OpenStreamForReadAsync()
        {
            return Task.FromResult<Stream>(new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete));
        }

        public Task<Stream> OpenStreamForWriteAsync()
        {
            return Task.FromResult<Stream>(new FileStream(Path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read | FileShare.Delete));
        }

        public async Task DeleteAsync()
        {
            await Task.Yield();
            if (!File.Exists(Path))
            {
                throw new FileNotFoundException("The system cannot find the file specified.", Path);
            }
            File.Delete(Path);
        }
    }
}
