/*
 * Gathers one article's details: basic text fields, its content type, a list of column names,
 * image thumbnails, an optional video and comment counts. It only holds values. Every reference
 * property, lists included, stays null until set, so readers must check Images, Video and Comment
 * before use.
 */
using System.Collections.Generic;

namespace Jalvabex.Sports.Domain.News.Details
{
    /// <summary>
    /// 新闻详情
    /// </summary>
    public class NewsDetail
    {
        /// <summary>
        /// 新闻类型
        /// </summary>
        public NewsContentType ContentType
        {
            get;
            set;
        }
        /// <summary>
        /// 新闻Url
        /// </summary>
        public string Url
        {
            get;
            set;
        }

        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// Creation time is kept as a string and not parsed.
        /// </summary>
        public string CreatedateTime
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public string Media
        {
            get;
            set;
        }

        public List<string> Column
        {
            get;
            set;
        }

        public string Content
        {
            get;
            set;
        }

        public List<Thumb> Images
        {
            get;
            set;
        }

        public Video Video
        {
            get;
            set;
        }

        public Comment Comment
        {
            get;
            set;
        }
    }

}
