/*
 * Response after posting a comment; lowercase property names bind directly to keys, since no
 * JsonProperty attributes are given.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    /// <summary>
    /// 上传评论后的返回数据
    /// </summary>
    public class PostCommentResult
    {
        public Status status { set; get; }

        public string language { set; get; }

        public string encoding { set; get; }

        public string content { set; get; }

        public CommentUser user { set; get; }

        public string time { set; get; }

        public string id { set; get; }
    }
}
