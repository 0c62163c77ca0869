using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Vote
{
    /// <summary>
    /// 球队支持率数据
    /// </summary>
    public class TeamVoteDataDTO
    {
        /// <summary>
        /// 主场球队支持率
        /// </summary>
        [JsonProperty("host")]
        public string Host { set; get; }

        /// <summary>
        /// 客场球队支持率
        /// </summary>
        [JsonProperty("visit")]
        public string Visit { set; get; }
    }
}
