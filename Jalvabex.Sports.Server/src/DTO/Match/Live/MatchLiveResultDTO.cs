using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Live
{
    /// <summary>
    /// 直播结果集
    /// </summary>
    public class MatchLiveResultDTO
    {
        /// <summary>
        /// 状态信息
        /// </summary>
        [JsonProperty("status")]
        public Status Status { set; get; }

        /// <summary>
        /// 比赛内容列表
        /// </summary>
        [JsonProperty("data")]
        public MatchLiveItemDTO[] Data { set; get; }
    }
}
