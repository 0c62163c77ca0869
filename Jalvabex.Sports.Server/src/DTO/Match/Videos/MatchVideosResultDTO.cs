using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Videos
{
    /// <summary>
    /// 视频数据结果集
    /// </summary>
    public class MatchVideosResultDTO
    {
        /// <summary>
        /// 状态信息
        /// </summary>
        [JsonProperty("status")]
        public Status Status { set; get; }

        /// <summary>
        /// 视频列表
        /// </summary>
        [JsonProperty("data")]
        public MatchVideoItemDTO[] Data { set; get; }
    }
}
