using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.CBA
{
    /// <summary>
    /// One team row in a ranking. Order, Score and LeagueId are ints, while most of the other
    /// counts are strings.
    /// </summary>
    public class CBATeamRankingDataDTO
    {
        /// <summary>
        /// 胜场数
        /// </summary>
        [JsonProperty("win")]
        public string Win { get; set; }

        /// <summary>
        /// 负场数
        /// </summary>
        [JsonProperty("lose")]
        public string Lose { get; set; }

        /// <summary>
        /// An int, so the reply must send a number or numeric text here, or Json.NET fails to read
        /// it.
        /// </summary>
        [JsonProperty("order")]
        public int Order { get; set; }

        /// <summary>
        /// 分数？
        /// </summary>
        [JsonProperty("score")]
        public int Score { get; set; }

        /// <summary>
        /// 主场胜场数
        /// </summary>
        [JsonProperty("host_win")]
        public string HostWin { get; set; }


        /// <summary>
        /// 客场胜场数
        /// </summary>
        [JsonProperty("guest_win")]
        public string GuestWin { get; set; }
    
    
        /// <summary>
        /// 主场负场数
        /// </summary>
        [JsonProperty("host_lose")]
        public string HostLose { get; set; }


        /// <summary>
        /// 客场负场数
        /// </summary>
        [JsonProperty("guest_lose")]
        public string GuestLose { get; set; }


        /// <summary>
        /// 得分
        /// </summary>
        [JsonProperty("score_average")]
        public string ScoreAverage { get; set; }


        /// <summary>
        /// 失分
        /// </summary>
        [JsonProperty("lose_score_average")]
        public string LoseScoreAverage { get; set; }


        /// <summary>
        /// 连胜？
        /// </summary>
        [JsonProperty("consec_win")]
        public string ConsecWin { get; set; }

        /// <summary>
        /// 连负？
        /// </summary>
        [JsonProperty("consec_lose")]
        public string ConsecLose { get; set; }

        /// <summary>
        /// 队伍的中文名
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 队伍的主页？
        /// </summary>
        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// 队伍的ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// An int. It is typed differently from the string IDs in this class.
        /// </summary>
        [JsonProperty("league_id")]
        public int LeagueId { get; set; }

        /// <summary>
        /// 胜率
        /// </summary>
        [JsonProperty("shenglv")]
        public string Shenglv { get; set; }

        /// <summary>
        /// 队伍的LOGO
        /// </summary>

        [JsonProperty("logo")]
        public string Logo { get; set; }


        /// <summary>
        /// Kept as given.
        /// </summary>
        [JsonProperty("sl_id")]
        public string SlId { get; set; }


    }
}
