using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.News
{
    /// <summary>
    /// 新闻结果集
    /// </summary>
    public class MatchNewsResultDTO
    {
        /// <summary>
        /// 状态信息
        /// </summary>
        [JsonProperty("status")]
        public Status Status { set; get; }

        /// <summary>
        /// 新闻列表
        /// </summary>
        [JsonProperty("data")]
        public MatchNewsItemDTO[] Data { set; get; }
    }
}
