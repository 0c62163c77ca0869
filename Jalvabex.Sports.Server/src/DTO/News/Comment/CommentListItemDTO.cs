using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    /// <summary>
    /// 评论列表中的单个评论数据
    /// </summary>
    public class CommentListItemDTO
    {
        /// <summary>
        /// 是否删除
        /// </summary>
        [JsonProperty("status")]
        public string Status { set; get; }

        /// <summary>
        /// 用户类型
        /// </summary>
        [JsonProperty("usertype")]
        public string UserType { set; get; }

        /// <summary>
        /// Bound from "thread". ParentId, just below, refers to another comment in the same list,
        /// which is how replies nest.
        /// </summary>
        [JsonProperty("thread")]
        public string ThreadId { set; get; }

        /// <summary>
        /// 父评论
        /// </summary>
        [JsonProperty("parent")]
        public string ParentId { set; get; }

        /// <summary>
        /// Bound from "level" and kept as text.
        /// </summary>
        [JsonProperty("level")]
        public string Level { set; get; }

        /// <summary>
        /// IP地址
        /// </summary>
        [JsonProperty("ip")]
        public string Ip { set; get; }

        /// <summary>
        /// 地区
        /// </summary>
        [JsonProperty("area")]
        public string Area { set; get; }

        /// <summary>
        /// Bound from "newsid". It can be compared with BelongsNewsDTO.NewsId to check which news
        /// item a comment came from.
        /// </summary>
        [JsonProperty("newsid")]
        public string NewsId { set; get; }
        
        /// <summary>
        /// Bound from "mid". This is the key that ReplyListDTO.ReplyDict uses for its entries, when
        /// the service keys replies by comment.
        /// </summary>
        [JsonProperty("mid")]
        public string Mid { set; get; }

        /// <summary>
        /// 反对
        /// </summary>
        [JsonProperty("against")]
        public string Against { set; get; }

        /// <summary>
        /// 评论内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { set; get; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        [JsonProperty("nick")]
        public string Nick { set; get; }

        /// <summary>
        /// 长度
        /// </summary>
        [JsonProperty("length")]
        public string Length { set; get; }

        /// <summary>
        /// Bound from "rank" as text. No ordering is applied here; the array keeps the order the
        /// service sent.
        /// </summary>
        [JsonProperty("rank")]
        public string Rank { set; get; }

        /// <summary>
        /// 时间
        /// </summary>
        [JsonProperty("time")]
        public string Time { set; get; }

        /// <summary>
        /// 点赞数
        /// </summary>
        [JsonProperty("vote")]
        public string Vote { set; get; }

        /// <summary>
        /// 配置ID
        /// </summary>
        [JsonProperty("config")]
        public string Config { set; get; }

        /// <summary>
        /// 赞同数
        /// </summary>
        [JsonProperty("agree")]
        public string Agree { set; get; }

        /// <summary>
        /// 频道
        /// </summary>
        [JsonProperty("channel")]
        public string Channel { set; get; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty("uid")]
        public string Uid { set; get; }
    }
}
