/*
 * A RestRequest drives all three calls: a typed message, a raw stream or an image. The client also
 * exposes an image downloader, and inheriting IJsonVerifyer adds result-code checks.
 */
using Jalvabex.Sports.Server.Common.Cache;
using Jalvabex.Sports.Server.Common.CustomExceptions;
using Jalvabex.Sports.Server.Common.RequestModel;
using System.IO;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.Server.Common
{
    public interface IClient : IJsonVerifyer
    {
        Task<T> Message<T>(RestRequest request)
        where T : class;
        Task <Stream> Download(RestRequest request);
        Task <ImageSource> DownloadPic(RestRequest request);
        IImageDownloader ImageDownloader { get; }
    }
}
