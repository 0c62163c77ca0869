using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Event.Info
{
    /// <summary>
    /// 赛事内容的结果集
    /// </summary>
    public class MatchEventResultDTO
    {
        /// <summary>
        /// 状态信息
        /// </summary>
        [JsonProperty("status")]
        public Status Status { set; get; }

        /// <summary>
        /// 赛事内容
        /// </summary>
        [JsonProperty("data")]
        public MatchEventItemDTO[] Data { set; get; }
    }
}
