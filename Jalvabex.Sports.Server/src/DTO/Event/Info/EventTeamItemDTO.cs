/*
 * Holds one team entry as three strings: logo, name and id. Newtonsoft.Json binds by the
 * JsonProperty keys, so those keys, not the property names, must match the server.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Event.Info
{
    public class EventTeamItemDTO
    {

        /// <summary>
        /// 队伍LOGO
        /// </summary>
        [JsonProperty("logo")]
        public string Logo { get; set; }
        /// <summary>
        /// 队伍名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// 队伍ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
