/*
 * Holds one news entry. Title, docid, url and category id are strings, and the image is a nested
 * EventNewsImageDTO. Vid, comment_show, ctime and video_info are typed object, so any JSON shape
 * binds to them.
 */
using Newtonsoft.Json;
using System;

namespace Jalvabex.Sports.Server.DTO.Event.News
{
    public class EventNewsItemDTO
    {

        /// <summary>
        /// 新闻的标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 新闻的ID
        /// </summary>
        [JsonProperty("docid")]
        public string Docid { get; set; }

        /// <summary>
        /// 视频的信息
        /// </summary>
        [JsonProperty("vid")]
        public object Vid { get; set; }

        /// <summary>
        /// 新闻的URL
        /// </summary>
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("categoryid")]
        public string Categoryid { get; set; }

        [JsonProperty("img")]
        public EventNewsImageDTO Img { get; set; }


        [JsonProperty("comment_show")]
        public object CommentShow { get; set; }


        /// <summary>
        /// Typed object, so Newtonsoft.Json keeps a number, string or nested token in the form it
        /// arrives. Callers must convert it themselves before using it as a time.
        /// </summary>
        [JsonProperty("ctime")]
        public object Ctime { get; set; }


        [JsonProperty("video_info")]
        public Object VideoInfo { get; set; }

    }
}
