/*
 * Deserializes a comment response: status, counts, language, encoding, the comment list, the
 * owning news item, group list and hot comments. It carries the same keyed properties as
 * CommentListDTO but has no reply dictionary; replies under "replydict" bind through ReplyListDTO.
 * Unlike CommentListDTO, this class is public.
 */
using System.Text;
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    /// <summary>
    /// 评论数据集
    /// </summary>
    public class CommentsListTempDTO
    {
        /// <summary>
        /// 评论数据的状态信息
        /// </summary>
        [JsonProperty("status")]
        public Status Status { set; get; }

        /// <summary>
        /// 评论数量信息
        /// </summary>
        [JsonProperty("count")]
        public NewsCommentCountDTO Count { set; get; }

        /// <summary>
        /// 语言
        /// </summary>
        [JsonProperty("language")]
        public string Language { set; get; }

        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty("encoding")]
        public string Encoding { set; get; }


        /// <summary>
        /// 评论内容列表
        /// </summary>
        [JsonProperty("cmntlist")]
        public CommentListItemDTO[] CmntList { set; get; }

        /// <summary>
        /// 评论属于的新闻
        /// </summary>
        [JsonProperty("news")]
        public BelongsNewsDTO BelongsNews { set; get; }

        /// <summary>
        /// Each entry pairs a count with a BelongsNewsDTO, so one response can describe several
        /// news items; null when the key is absent.
        /// </summary>
        [JsonProperty("grouplist")]
        public GroupListDTO[] GroupList { set; get; }

        /// <summary>
        /// 热门评论
        /// </summary>
        [JsonProperty("hot_list")]
        public CommentListItemDTO[] HotList { set; get; }
    }
}
