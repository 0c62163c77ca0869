/*
 * Exposes a static Loader property that builds a new ImageLoader on every access, initialised with
 * empty paths and a new CacheStrategy.
 */
using Jalvabex.Sports.Common.Cache;
using Jalvabex.Sports.Common.Images;

namespace Jalvabex.Sports.Common.UI.Images
{
    public class ImageManager
    {
        public static ImageLoader Loader
        {
            get
            {
                var imageLoader = new ImageLoader();
                //暂时废弃
                imageLoader.Init("", "",new CacheStrategy());
                return imageLoader;
            }
        }
    }
}
