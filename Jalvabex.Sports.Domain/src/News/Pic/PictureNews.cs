/*
 * Combines an album's metadata with the array of its images; both start null.
 */
namespace Jalvabex.Sports.Domain.News.Pic
{
    /// <summary>
    /// 图片库数据
    /// </summary>
    public class PictureNews
    {
        public Album Album
        {
            get;
            set;
        }

        public ImageItem[] Images
        {
            get;
            set;
        }
    }
}
