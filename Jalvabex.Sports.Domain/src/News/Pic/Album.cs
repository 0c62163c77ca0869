/*
 * Describes one picture album as the data gives it: identifiers, names, a detail link, a
 * thumbnail, a time, an image count and several text fields that may be empty. Every property only
 * stores its value; ImgCount is the only number and the rest are strings.
 */
namespace Jalvabex.Sports.Domain.News.Pic
{
    public class Album
    {
        public string Id {
            get; 
            set; }

        /// <summary>
        /// Id and Sid are separate string identifiers; nothing here relates them.
        /// </summary>
        public string Sid {
            get;
            set; }

        /// <summary>
        /// 图组新闻名字，后台暂时没有数据
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        public string ShortName {
            get; 
            set; }

        /// <summary>
        /// 详情链接，内容页需要此链接作为唯一标识传入API接口
        /// </summary>
        public string Url {
            get; 
            set; }

        /// <summary>
        /// 组图缩略图
        /// </summary>
        public string ImgUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 发布时间
        /// </summary>
        public string CreateTime {
            // Kept as a string; nothing here parses it as a time.
            get; 
            set; }

        /// <summary>
        /// 组图包含图片张数
        /// </summary>
        public int ImgCount {
            // Defaults to 0 when never set, which looks the same as an album with no images.
            get; 
            set; }

        /// <summary>
        /// 由哪个字符串截取而来，目前为空
        /// </summary>
        public string Source {
            get; 
            set; }

        /// <summary>
        /// 组图评论Id地址，目前没有数据
        /// </summary>
        public string CmntUrl {
            get; 
            set; }

        /// <summary>
        /// 访问级别，含义不明
        /// </summary>
        public string Level {
            get; 
            set; }

        /// <summary>
        /// 图集频道，含义不明
        /// </summary>
        public string Category {
            get; 
            set; }

        /// <summary>
        /// 缩略简介，目前没有数据
        /// </summary>
        public string ShortIntro {
            get; 
            set; }

        /// <summary>
        /// 简介，目前没有数据
        /// </summary>
        public string Intro {
            get; 
            set; }
    }
}
