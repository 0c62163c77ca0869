/*
 * Describes the news item that a comment list belongs to. Every field, including counts, flags and
 * time, is kept as a string exactly as read. No property converts or checks its value, so callers
 * must parse numbers or flags themselves.
 */
namespace Jalvabex.Sports.Domain.News.CommentModel
{
    /// <summary>
    /// 评论主体新闻
    /// </summary>
    public class BelongsNews
    {
        public string Status { get; set; }
        public string Groups { get; set; }
        public string Show { get; set; }
        public string DefaultContent { get; set; }
        public string Title { get; set; }
        public string TagAlias { get; set; }
        public string Column { get; set; }
        public string Topic { get; set; }
        public string SubNum { get; set; }
        public string Script { get; set; }
        /// <summary>
        /// Starts with a lower-case letter, unlike the other properties; renaming it changes the
        /// public member name.
        /// </summary>
        public string baseNum { get; set; }
        public string Url { get; set; }
        public string Anonymous { get; set; }
        public string Time { get; set; }
        public string NewsId { get; set; }
        public string CountMode { get; set; }
        public string Config { get; set; }
        public string Channel { get; set; }
    }
}
