/*
 * Describes one image by URL, title and pixel height and width; both sizes are 0 until set.
 */
namespace Jalvabex.Sports.Domain.News.Details
{
    /// <summary>
    /// 图片
    /// </summary>
    public class Thumb
    {
        public string Url
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public int Height
        {
            get;
            set;
        }

        public int Width
        {
            get;
            set;
        }
    }
}
