/*
 * Builds images from a URL and a deferred stream factory, supplies a failure picture, and can
 * clear its cache.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.Server.Common.Cache
{
    public interface IImageDownloader
    {
        ImageSource Download(string url, Func<Task<Stream>> stream);
        Task<ImageSource> LoadFailedPic();
        void ClearCache();
    }
}
