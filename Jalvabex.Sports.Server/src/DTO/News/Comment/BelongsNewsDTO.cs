using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    /// <summary>
    /// 该评论数据的归属新闻信息
    /// </summary>
    public class BelongsNewsDTO
    {
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("status")]
        public string Status { set; get; }

        /// <summary>
        /// 组列表
        /// </summary>
        [JsonProperty("groups")]
        public string Groups { set; get; }

        /// <summary>
        /// 是否显示
        /// </summary>
        [JsonProperty("show")]
        public string Show { set; get; }

        /// <summary>
        /// 默认
        /// </summary>
        [JsonProperty("default")]
        public string DefaultContent { set; get; }

        /// <summary>
        /// 评论标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { set; get; }

        /// <summary>
        /// Bound from "tagalias" and kept as raw text.
        /// </summary>
        [JsonProperty("tagalias")]
        public string TagAlias { set; get; }

        /// <summary>
        /// Bound from "column" as a single string. NewsDTO maps a key of the same name as a list,
        /// so the two shapes are not interchangeable.
        /// </summary>
        [JsonProperty("column")]
        public string Column { set; get; }

        /// <summary>
        /// 话题
        /// </summary>
        [JsonProperty("topic")]
        public string Topic { set; get; }

        /// <summary>
        /// 开启寻获经关键词过滤的字数阈值，即字数达到subnum的评论才会被过滤；
        /// </summary>
        [JsonProperty("subnum")]
        public string SubNum { set; get; }

        /// <summary>
        /// 脚本
        /// </summary>
        [JsonProperty("script")]
        public string Script { set; get; }

        /// <summary>
        /// 垫子数
        /// </summary>
        [JsonProperty("base")]
        public string baseNum { set; get; }

        /// <summary>
        /// 新闻URL
        /// </summary>
        [JsonProperty("url")]
        public string Url { set; get; }

        /// <summary>
        /// 匿名评论
        /// </summary>
        [JsonProperty("anonymous")]
        public string Anonymous { set; get; }

        /// <summary>
        /// Bound from "time" as text. No date parsing happens here, so the format is whatever the
        /// service sends.
        /// </summary>
        [JsonProperty("time")]
        public string Time { set; get; }

        /// <summary>
        /// 新闻ID
        /// </summary>
        [JsonProperty("newsid")]
        public string NewsId { set; get; }

        /// <summary>
        /// 评论解析类型 comment: thread|docid: 新闻docid|unknow为其他
        /// </summary>
        [JsonProperty("countmode")]
        public string CountMode { set; get; }

        /// <summary>
        /// 配置ID
        /// </summary>
        [JsonProperty("config")]
        public string Config { set; get; }

        /// <summary>
        /// 频道
        /// </summary>
        [JsonProperty("channel")]
        public string Channel { set; get; }
    }
}
