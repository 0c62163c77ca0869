/*
 * Maps an image object whose URL arrives under the one-letter key "u".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Event.News
{
    public class EventNewsImageDTO
    {
        /// <summary>
        /// 图片的URL
        /// </summary>
        [JsonProperty("u")]
        public string Url { get; set; }
    }
}
