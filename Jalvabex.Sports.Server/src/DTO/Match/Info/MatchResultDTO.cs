/*
 * Match list reply: a status, and data holding three arrays of match items under the keys pre, cur
 * and full.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Info
{
    /// <summary>
    /// 比赛列表结果集
    /// </summary>
    public class MatchResultDTO
    {
        [JsonProperty("status")]
        public Status Status { set; get; }

        [JsonProperty("data")]
        public MatchListDTO Data { set; get; }
    }

    /// <summary>
    /// 比赛列表：之前的、当前的、之后的比赛
    /// </summary>
    public class MatchListDTO
    {
        /// <summary>
        /// Any of the three arrays is null when its key is absent from the reply.
        /// </summary>
        [JsonProperty("pre")]
        public MatchItemDTO[] Pre { set; get; }

        [JsonProperty("cur")]
        public MatchItemDTO[] Cur { set; get; }

        [JsonProperty("full")]
        public MatchItemDTO[] Full { set; get; }
    }
}
