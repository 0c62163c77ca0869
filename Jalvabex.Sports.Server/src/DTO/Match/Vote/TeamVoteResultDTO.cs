using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Vote
{
    /// <summary>
    /// 球队支持率结果集
    /// </summary>
    public class TeamVoteResultDTO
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
        public TeamVoteDataDTO Data { set; get; }
    }
}
