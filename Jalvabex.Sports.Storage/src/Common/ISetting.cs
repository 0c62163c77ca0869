/*
 * Declares asynchronous reading and writing of one typed settings model.
 */
using System.Threading.Tasks;

namespace Jalvabex.Sports.Storage.Common
{
    public interface ISetting<T> where T : new()
    {
        Task<T> Get();
        Task Set(T model);
    }
}
