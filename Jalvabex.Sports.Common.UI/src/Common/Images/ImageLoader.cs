/*
 * Binds an asynchronously produced image source to a XAML Image control: a waiting image is shown
 * while the getter runs, and a failure image is shown if the getter throws.
 */
using Jalvabex.Sports.Common.Cache;
using Jalvabex.Sports.Common.UI.Images;

namespace Jalvabex.Sports.Common.Images
{
    using System;
    using System.Threading.Tasks;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;

    public class ImageLoader
    {
        private ImageSource failedImage { get; set; }

        private ImageSource waitingImage { get; set; }

        private CacheStrategy CacheStrategy { get; set; }

        public async Task Bind(Image image, Func<Task<ImageSource>> imageSourceGetter)
        {
            image.Source = waitingImage;
            try
            {
                image.Source = await imageSourceGetter();
            }
            catch (Exception)
            {
                image.Source = failedImage;
                // The exception is rethrown after the failure image is set, so the caller's await
                // still sees it.
                throw;
            }
        }

        public void Init(string failedImagePath, string waitingImagePath, CacheStrategy cacheStrategy)
        {
        }
    }
}
