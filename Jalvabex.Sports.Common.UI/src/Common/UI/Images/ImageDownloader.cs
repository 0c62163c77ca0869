/*
 * Turns image URLs into XAML image sources and keeps each one in a static URL-keyed dictionary
 * that all instances share, so a repeated URL returns the same object. On a miss, Download checks
 * the network and builds a BitmapImage that first shows the bundled default picture, then switches
 * to the remote URL once that picture opens. The new source is then cached.
 */
using System.IO;
using System.Net.Http;
using System.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Jalvabex.Sports.Common.Network;
using Jalvabex.Sports.Server.Common.Cache;

namespace Jalvabex.Sports.Common.UI.Images
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Windows.UI.Core;

    /*!@brief 图片管理器，用于使用统一方式加载系统中的所有图片
     */

    public class ImageDownloader : IImageDownloader
    {
        /// <summary>
        /// Holds at most 301 entries because AddPicCache empties it completely rather than removing
        /// single items.
        /// </summary>
        public static IDictionary<string, ImageSource> sourceCaches = new Dictionary<string, ImageSource>();
        /// <summary>
        /// 图片下载方法,stream部分暂时没用,暂时因为bitmap配置的问题下载通过网上的直接下载到image控件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        public ImageSource Download(string url, Func<Task<Stream>> stream)
        {
            if (sourceCaches.ContainsKey(url))
            {
                return getCacheImageSource(url);
            }
            NetworkHelper.EnsureNetworkAvailable();
            try
            {
                var imageSource = GetImageSourceByMemoryStream(url);
                AddPicCache(url, imageSource);
                return imageSource;
            }
            catch (HttpRequestException ex)
            {
                // A 404 is recognised from the message text and answered with a bundled
                // placeholder that is not cached; other HTTP failures propagate.
                if (ex.Message.Contains("404"))
                {
                    return new BitmapImage(new Uri("ms-appx:///Assets/Images/News/atlas_pic.png"));
                }
                else
                {
                    throw;
                }
            }
        }


        private static void AddPicCache(string url, ImageSource imageSource)
        {
            // The count is checked before adding. At 300 entries an add gives 301; the next add
            // first empties the dictionary and leaves only the new entry.
            if (sourceCaches.Count > 300) sourceCaches.Clear();
            if (!sourceCaches.ContainsKey(url))
            {
                sourceCaches.Add(url, imageSource);
            }
        }

        private static ImageSource getCacheImageSource(string url)
        {
            return sourceCaches[url];
        }

        private ImageSource GetImageSourceByMemoryStream(string url)
        {
            var bitmap = new BitmapImage();
            RoutedEventHandler opened = null;
            opened = (s, e) =>
            {
                // The handler removes itself first because switching UriSource to the remote URL
                // raises ImageOpened again, which would otherwise set the URL once more.
                bitmap.ImageOpened -= opened;
                bitmap.UriSource = new Uri(url);
            };
            bitmap.ImageOpened += opened;
            ExceptionRoutedEventHandler failed = null;
            failed = (s, e) =>
            {
                // This handler also runs only once, so a failing default picture does not keep
                // resetting the source.
                bitmap.ImageFailed -= failed;
                bitmap.UriSource = new Uri("ms-appx:///Assets/Images/BigDefaultImage.png");
            };
            bitmap.ImageFailed += failed;
            bitmap.UriSource = new Uri("ms-appx:///Assets/Images/BigDefaultImage.png");
            return bitmap;
        }

        private static async Task<MemoryStream> CopyStream(MemoryStream memoryStream)
        {
            var destinationStream = new MemoryStream();
            await memoryStream.CopyToAsync(destinationStream);
            // Both streams are rewound so the source can be read again and the copy is read from
            // its start.
            memoryStream.Position = 0;
            destinationStream.Position = 0;
            return destinationStream;
        }

        public void ClearCache()
        {
            sourceCaches.Clear();
        }

        public async Task<ImageSource> LoadFailedPic()
        {
            return await PageHelper.SyncRun(() => new BitmapImage(new Uri("ms-appx:///Assets/Images/BigDefaultImage.png")));
        }
    }
}
