/*
 * Describes a link attached to a live match through MatchLiveItemDTO.Lnk, with title, href and
 * type kept as plain strings.
 */
using System;
using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Live
{
    /// <summary>
    /// Extra is typed object, so Json.NET stores a JSON object there as a JObject, not as a DTO;
    /// converting it to one of the MatchLiveLinkExtra classes has to happen after deserialization.
    /// </summary>
    public class MatchLiveLinkDTO
    {
        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { set; get; }

        /// <summary>
        /// 链接地址
        /// </summary>
        [JsonProperty("href")]
        public string Href { set; get; }

        /// <summary>
        /// 当前链接的新闻类型
        /// </summary>
        [JsonProperty("type")]
        public string Type { set; get; }

        /// <summary>
        /// 相关链接
        /// </summary>
        [JsonProperty("extra")]
        public Object Extra { set; get; }
    }
}
