/*
 * Routes requests, downloads, code checks and picture loads through one shared IClient that init
 * builds from CommonClientFactory, ServerVerifyImp and an optional image downloader. The four
 * request members call VerifyInit first, so a call before init throws ArgumentException instead of
 * a null dereference. Each then passes its request on unchanged.
 */
using Jalvabex.Sports.Server.Common.Cache;
using Jalvabex.Sports.Server.Common.CustomExceptions;
using Jalvabex.Sports.Server.Common.Imp;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.Common.Jalvabex.CustomExceptions;
using System;
using System.IO;
using Windows.UI.Xaml.Media;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Server.Common
{
    public class ClientProvider
    {
        /// <summary>
        /// Null until init runs, and read by every member without any locking.
        /// </summary>
        private static IClient instance;
        /// <summary>
        /// Must run before any other member is used. Calling it again replaces the client, and
        /// callers that run later use the new one. The background task has no image downloader.
        /// </summary>
        public static void init(IImageDownloader initImageDownloader = null)
        {
            instance = new ClientImp(new CommonClientFactory(), new ServerVerifyImp(), initImageDownloader);
        }

        public static IImageDownloader ImageDownloader
        {
            get
            {
                return instance.ImageDownloader;
            }
           
        }

        /// <summary>
        /// Throws while instance is still null, that is, before the first init call.
        /// </summary>
        private static void VerifyInit()
        {
            if (instance == null)
            {
                throw new ArgumentException("ClientProvider没初始化");
            }
        }
        public static Task<T> Message<T>(RestRequest request) where T : class
        {
            VerifyInit();
            return instance.Message<T>(request);
        }

        public static Task<Stream> Download(RestRequest request)
        {
            VerifyInit();
            return instance.Download(request);
        }


        public static void Verify(int code, string errorMsg = null)
        {
            VerifyInit();
            instance.Verify(code, errorMsg);
        }

        /// <summary>
        /// Awaits the client's task instead of returning it directly, so this wrapper adds its own
        /// async state machine around the picture load.
        /// </summary>
        public static async Task<ImageSource> DownloadPic(RestRequest request)
        {

            VerifyInit();
            return await instance.DownloadPic(request);
        }

    }
}
