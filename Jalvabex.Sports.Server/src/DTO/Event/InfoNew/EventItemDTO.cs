/*
 * Holds one feed entry as strings plus a string array of tabs. It links the entry to separate news
 * and video feeds by id and carries a custom display name and logo. The keys mix casing, such as
 * "ID" and "DataFrom" beside camelCase ones. Newtonsoft.Json falls back to case-insensitive
 * matching, but the attribute values should still follow the server's spelling.
 */
using Newtonsoft.Json;
using System;

namespace Jalvabex.Sports.Server.DTO.Event.InfoNew
{
    public class EventItemDTO
    {
        /// <summary>
        /// 标题名
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }
        /// <summary>
        /// GROUP 的ID
        /// </summary>
        [JsonProperty("ID")]
        public string ID { get; set; }

        /// <summary>
        /// Kept as free text; no set of allowed values is checked here.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// 新闻流的ID
        /// </summary>
        [JsonProperty("newFeedId")]
        public string NewFeedId { get; set;}

        /// <summary>
        /// 视频流的ID
        /// </summary>
        [JsonProperty("videoFeedId")]
        public string VideoFeedId { get; set; }

        /// <summary>
        /// CUSTOM项目的名称
        /// </summary>
        [JsonProperty("customName")]
        public string CustomName { get; set; }
        /// <summary>
        /// CUSTOM项的LOGO
        /// </summary>
        [JsonProperty("customLogo")]
        public string CustomLogo { get; set; }


        /// <summary>
        /// 队伍LOGO
        /// </summary>
        [JsonProperty("logo")]
        public string Logo { get; set; }

        /// <summary>
        /// 页
        /// </summary>
        [JsonProperty("tabs")]
        public string[] Tabs { get; set; }


        /// <summary>
        /// 社区的URL
        /// </summary>
        [JsonProperty("communityUrl")]
        public string CommunityUrl { get; set; }

        /// <summary>
        /// Read from the capitalised "DataFrom" key, unlike the camelCase keys above it.
        /// </summary>
        [JsonProperty("DataFrom")]
        public string DataFrom { get; set; }
    }
}
