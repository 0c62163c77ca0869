/*
 * Reply comments grouped under string keys taken from "replydict".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    /// <summary>
    /// 用户回复列表
    /// </summary>
    public class ReplyListDTO
    {
        /// <summary>
        /// Each key maps to an array of comments; a missing "replydict" leaves this null.
        /// </summary>
        [JsonProperty("replydict")]
        public Dictionary<string, CommentListItemDTO[]> ReplyDict { set; get; }
    }
}
