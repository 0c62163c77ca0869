using Newtonsoft.Json;
using System;

namespace Jalvabex.Sports.Server.DTO.Event.Info
{
    /// <summary>
    /// 赛事中每一项的结果集
    /// </summary>
    public class MatchEventItemDTO
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { set; get; }

        /// <summary>
        /// 比赛名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { set; get; }

        /// <summary>
        /// Logo
        /// </summary>
        [JsonProperty("logo")]
        public string Logo { set; get; }

        /// <summary>
        /// 当前赛事内容的类型
        /// </summary>
        [JsonProperty("type")]
        public string Type { set; get; }

        /// <summary>
        /// 赛事内容项
        /// </summary>
        [JsonProperty("match")]
        public MatchEventSubItemDTO[] Sub { set; get; }

        /// <summary>
        /// 当前赛事的参赛队伍
        /// </summary>
        [JsonProperty("team")]
        public EventTeamListDTO Team { set; get; }
    }
}
