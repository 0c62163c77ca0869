using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Subscribe
{
    /// <summary>
    /// 订阅结果集
    /// </summary>
    public class SubscribeResultDTO
    {
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("status")]
        public Status Status { set; get; }

        /// <summary>
        /// 列表项
        /// </summary>
        [JsonProperty("data")]
        public SubscribeDataDTO Data { set; get; }
    }
}
