using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Event.News
{
    /// <summary>
    /// 赛事新闻结果集
    /// </summary>
    public class EventNewsResultDTO
    {
        /// <summary>
        /// 状态信息
        /// </summary>
        [JsonProperty("status")]
        public Status Status { set; get; }

        /// <summary>
        /// 新闻数据
        /// </summary>
        [JsonProperty("data")]
        public EventNewsDataDTO Data { set; get; }
    }
}
