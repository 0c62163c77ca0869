/*
 * Holds one news list entry as plain auto-properties, with no logic or validation, and links to
 * its Comment, Video and NewsContentType from the Details namespace. Banner entries use the same
 * type and group consecutive banners through BannerSource, so the structure can nest.
 */
using Jalvabex.Sports.Domain.News.Details;
using System.Collections.Generic;

namespace Jalvabex.Sports.Domain.News.NewsList
{
    /// <summary>
    /// 新闻列表
    /// </summary>
    public class NewsListItem 
    {
        public string Id
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        /// <summary>
        /// Order is a string, so sorting on it is text ordering: "10" sorts before "9".
        /// </summary>
        public string Order
        {
            get;
            set;
        }

        public string Url
        {
            get;
            set;
        }

        /// <summary>
        /// 新闻评论
        /// </summary>
        public Comment Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Kept apart from Comment: setting either one does not update the other, so keep them
        /// consistent when filling an item.
        /// </summary>
        public string CommentId
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public string Content
        {
            get;
            set;
        }

        public string Image
        {
            get;
            set;
        }

        public string CreatedateTime
        {
            get;
            set;
        }
        /// <summary>
        /// 头条ContentModel.ChannelId为空，其他情况都有
        /// </summary>
        public string ChannelId
        {
            get;
            set;
        }

        public string Sid
        {
            get;
            set;
        }

        public string AlbumId
        {
            get;
            set;
        }

        /// <summary>
        /// 图片
        /// </summary>
        public string Images
        {
            get;
            set;
        }

        
        /// <summary>
        /// 文章列表新闻类别
        /// </summary>
        public NewsContentType ContentType
        {
            // Defaults to the enum's zero value when never assigned, so an unset item reads as
            // that member rather than as missing.
            get;
            set;
        }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Sammary
        {
            get;
            set;
        }

        /// <summary>
        /// 视频
        /// </summary>
        public Video Video
        {
            get;
            set;
        }

        #region banner专用属性

        /// <summary>
        /// 英文标题
        /// </summary>
        public string TitleEn
        {
            get;
            set;
        }

        /// <summary>
        /// banner列表，此列表是那些连续的Banner
        /// </summary>
        public IList<NewsListItem> BannerSource
        {
            // Holds items of this same type, so a banner may contain banners; it stays null until
            // assigned, so check it before iterating.
            get;
            set;
        }
        /// <summary>
        /// 是否已读
        /// </summary>
        public bool HasRead
        {
            // The class raises no change notification, so a view bound to HasRead will not refresh
            // when it is flipped after binding.
            get;
            set;
        }
        #endregion
    }
}
