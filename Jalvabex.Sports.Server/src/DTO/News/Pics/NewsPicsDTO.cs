/*
 * Picture album reply. Status, album and data sit side by side at the top level, and data holds
 * the item array of pictures, each with its own URL, size and text.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Pics
{
    /// <summary>
    /// 组图结果：状态在最外层，不包在 result 里
    /// </summary>
    public class NewsPicsDTO
    {
        [JsonProperty("status")]
        public Status Status { set; get; }

        /// <summary>
        /// Album holds the metadata for the whole set; the pictures themselves are in Data.
        /// </summary>
        [JsonProperty("album")]
        public NewsPicsAlbumDTO Album { set; get; }

        [JsonProperty("data")]
        public NewsPicsDataDTO Data { set; get; }
    }

    public class NewsPicsAlbumDTO
    {
        [JsonProperty("id")]
        public string Id { set; get; }

        [JsonProperty("sid")]
        public string Sid { set; get; }

        [JsonProperty("name")]
        public string Name { set; get; }

        [JsonProperty("short_name")]
        public string ShortName { set; get; }

        [JsonProperty("url")]
        public string Url { set; get; }

        [JsonProperty("img_url")]
        public string ImgUrl { set; get; }

        /// <summary>
        /// createtime is kept as the reply's text, not parsed into a date.
        /// </summary>
        [JsonProperty("createtime")]
        public string CreateTime { set; get; }

        /// <summary>
        /// Numbers in the reply: img_count, like each item's width and height, binds to int, while
        /// ids and createtime stay strings.
        /// </summary>
        [JsonProperty("img_count")]
        public int ImgCount { set; get; }

        [JsonProperty("source")]
        public string Source { set; get; }

        [JsonProperty("cmnt_url")]
        public string CmntUrl { set; get; }

        [JsonProperty("level")]
        public string Level { set; get; }

        [JsonProperty("category")]
        public string Category { set; get; }

        [JsonProperty("short_intro")]
        public string ShortIntro { set; get; }

        [JsonProperty("intro")]
        public string Intro { set; get; }
    }

    public class NewsPicsDataDTO
    {
        /// <summary>
        /// No JsonProperty here: the reply's item key binds by property name.
        /// </summary>
        public NewsPicsItemDTO[] item { set; get; }
    }

    /// <summary>
    /// One picture of the album; url and img_url are separate keys, and both are kept.
    /// </summary>
    public class NewsPicsItemDTO
    {
        [JsonProperty("id")]
        public string Id { set; get; }

        [JsonProperty("title")]
        public string Title { set; get; }

        [JsonProperty("url")]
        public string Url { set; get; }

        [JsonProperty("width")]
        public int Width { set; get; }

        [JsonProperty("height")]
        public int Height { set; get; }

        [JsonProperty("intro")]
        public string Intro { set; get; }

        [JsonProperty("short_intro")]
        public string ShortIntro { set; get; }

        [JsonProperty("img_url")]
        public string ImgUrl { set; get; }

        [JsonProperty("source")]
        public string Source { set; get; }

        [JsonProperty("createtime")]
        public string CreateTime { set; get; }
    }
}
