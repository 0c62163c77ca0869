/*
 * News list reply: a status and an array of groups, each with a list of news items. An item can
 * carry a nested comment object and a video described by VideoDTO.
 */
using Jalvabex.Sports.Server.DTO.News.Details;
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.ResultList
{
    /// <summary>
    /// 新闻列表结果集：一组或两组（第一组为焦点图）
    /// </summary>
    public class ResultListDTO
    {
        [JsonProperty("status")]
        public Status Status { set; get; }

        [JsonProperty("results")]
        public ResultListGroupDTO[] Results { set; get; }
    }

    public class ResultListGroupDTO
    {
        /// <summary>
        /// The reply's key is list while the property has another name, so the attribute carries
        /// the mapping.
        /// </summary>
        [JsonProperty("list")]
        public ResultListItemDTO[] ResultsItemList { set; get; }
    }

    /// <summary>
    /// 新闻列表中的一条新闻
    /// </summary>
    public class ResultListItemDTO
    {
        [JsonProperty("id")]
        public string Id { set; get; }

        [JsonProperty("category")]
        public string Category { set; get; }

        /// <summary>
        /// Kept as text, so any numeric ordering needs parsing first.
        /// </summary>
        [JsonProperty("order")]
        public string Order { set; get; }

        [JsonProperty("url")]
        public string Url { set; get; }

        [JsonProperty("comment_id")]
        public string CommentId { set; get; }

        [JsonProperty("title")]
        public string Title { set; get; }

        [JsonProperty("content")]
        public string Content { set; get; }

        [JsonProperty("img")]
        public string Image { set; get; }

        /// <summary>
        /// Dates arrive and stay as text.
        /// </summary>
        [JsonProperty("createdatetime")]
        public string CreatedateTime { set; get; }

        [JsonProperty("channel_id")]
        public string ChannelId { set; get; }

        [JsonProperty("sid")]
        public string Sid { set; get; }

        [JsonProperty("album_id")]
        public string AlbumId { set; get; }

        /// <summary>
        /// images is read as one string, not as an array.
        /// </summary>
        [JsonProperty("images")]
        public string Images { set; get; }

        /// <summary>
        /// The key has a hyphen, which a C# name cannot hold, so only the attribute maps it.
        /// </summary>
        [JsonProperty("content-type")]
        public string ContentType { set; get; }

        [JsonProperty("title_en")]
        public string TitleEn { set; get; }

        [JsonProperty("comment")]
        public CommentDTO Comment { set; get; }

        [JsonProperty("video")]
        public VideoDTO Video { set; get; }
    }
}
