/*
 * Splits a team listing into two EventTeamItemDTO arrays, "top" and "more". Either array stays
 * null if its key is absent from the JSON.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Event.Info
{
    public class EventTeamListDTO
    {
        /// <summary>
        /// 置顶队伍列表
        /// </summary>
        [JsonProperty("top")]
        public EventTeamItemDTO[] Top { get; set; }

        /// <summary>
        /// 更多队伍列表
        /// </summary>
        [JsonProperty("more")]
        public EventTeamItemDTO[] More { get; set; }
    }
}
