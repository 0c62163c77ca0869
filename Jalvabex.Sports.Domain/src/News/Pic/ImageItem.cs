/*
 * One image in an album: id, title, link, size, two intro texts, a second image URL, source and
 * time. Width and Height are ints that default to 0; the rest are strings kept as received.
 */
namespace Jalvabex.Sports.Domain.News.Pic
{
    /// <summary>
    /// 图片实体
    /// </summary>
    public class ImageItem
    {
        public string Id {
            get; 
            set; }

        public string Title {
            get; 
            set; }

        /// <summary>
        /// 图片链接
        /// </summary>
        public string Url {
            get; 
            set; }

        public int Width {
            get; 
            set; }

        public int Height {
            get; 
            set; }

        public string Intro {
            get; 
            set; }

        public string ShortIntro {
            get; 
            set; }

        /// <summary>
        /// Separate from Url; nothing here says which one to show.
        /// </summary>
        public string ImgUrl {
            get; 
            set; }

        public string Source {
            get; 
            set; }

        public string CreateTime {
            get; 
            set; }
    }
}
