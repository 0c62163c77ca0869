/*
 * Declares asynchronous file operations: an existence check, stream access, saving and loading a
 * model object, and deletion, all for one path.
 */
using Newtonsoft.Json;
using System.IO;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Storage.Common
{
    public interface IFile
    {
        string Path { get; }
        Task<bool> Exists();
        Task<Stream> Stream(bool readOnly = false);
        Task SaveModel(object model);
        Task<T> LoadModel<T>() where T : new();
        Task Delete();
    }
}
