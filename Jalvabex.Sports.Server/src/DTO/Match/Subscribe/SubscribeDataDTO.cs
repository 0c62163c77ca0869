using Jalvabex.Sports.Server.DTO.Match.Info;
using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Subscribe
{
    /// <summary>
    /// 订阅内容
    /// </summary>
    public class SubscribeDataDTO
    {
        /// <summary>
        /// 订阅的球队
        /// </summary>
        [JsonProperty("team")]
        public SubscribeTeamItemDTO[] Team { set; get; }

        /// <summary>
        /// 订阅的比赛
        /// </summary>
        [JsonProperty("match")]
        public MatchListDTO Match { set; get; }
    }
}
