using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.Football
{
    /// <summary>
    /// One team row in a football table. Only TeamOrder is an int. Every count is a string and
    /// needs parsing before sums or comparisons.
    /// </summary>
    public class FootballTeamRankingDataDTO
    {
        /// <summary>
        /// 联赛的ID
        /// </summary>
        [JsonProperty("league_id")]
        public string LeagueId { get; set; }


        /// <summary>
        /// 球队的ID
        /// </summary>
        [JsonProperty("team_id")]
        public string TeamId { get; set; }


        /// <summary>
        /// 球队的中文名
        /// </summary>
        [JsonProperty("team_cn")]
        public string TeamCn { get; set; }
       

        /// <summary>
        /// 球队的排序
        /// </summary>
        [JsonProperty("team_order")]
        public int TeamOrder { get; set; }


        /// <summary>
        /// 比赛场数
        /// </summary>
        [JsonProperty("count")]
        public string Count { get; set; }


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
        /// 平场数
        /// </summary>
        [JsonProperty("draw")]
        public string Draw { get; set; }


        /// <summary>
        /// 总进球数
        /// </summary>
        [JsonProperty("goal")]
        public string Goal { get; set; }


        /// <summary>
        /// 总失球数
        /// </summary>
        [JsonProperty("losegoal")]
        public string Losegoal { get; set; }


        /// <summary>
        /// 总净球数
        /// </summary>
        [JsonProperty("truegoal")]
        public string Truegoal { get; set; }


        /// <summary>
        /// 积分
        /// </summary>
        [JsonProperty("score")]
        public string Score { get; set; }


        /// <summary>
        /// 英超是没有GROUP 的
        /// </summary>
        [JsonProperty("group")]
        public string Group { get; set; }

        /// <summary>
        /// 主场积分
        /// </summary>
        [JsonProperty("home_score")]
        public string HomeScore { get; set; }


        /// <summary>
        /// 客场积分
        /// </summary>
        [JsonProperty("away_score")]
        public string AwayScore { get; set; }


        /// <summary>
        /// 主场获胜数
        /// </summary>
        [JsonProperty("home_win")]
        public string HomeWin { get; set; }


        /// <summary>
        /// 客场获胜数
        /// </summary>
        [JsonProperty("away_win")]
        public string AwayWin { get; set; }


        /// <summary>
        /// 主场负场数
        /// </summary>
        [JsonProperty("home_lose")]
        public string HomeLose { get; set; }


        /// <summary>
        /// 客场负场数
        /// </summary>
        [JsonProperty("away_lose")]
        public string AwayLose { get; set; }

        /// <summary>
        /// 主场平场数
        /// </summary>
        [JsonProperty("home_draw")]
        public string HomeDraw { get; set; }


        /// <summary>
        /// 客场平场数
        /// </summary>
        [JsonProperty("away_draw")]
        public string AwayDraw { get; set; }


        /// <summary>
        /// 主场进球数
        /// </summary>
        [JsonProperty("home_goal")]
        public string HomeGoal { get; set; }


        /// <summary>
        /// 客场进球数
        /// </summary>
        [JsonProperty("away_goal")]
        public string AwayGoal { get; set; }


        /// <summary>
        /// 主场失球数
        /// </summary>
        [JsonProperty("home_losegoal")]
        public string HomeLosegoal { get; set; }

        /// <summary>
        /// 客场失球数
        /// </summary>
        [JsonProperty("away_losegoal")]
        public string AwayLosegoal { get; set; }

        /// <summary>
        /// 主场净进球数
        /// </summary>
        [JsonProperty("home_truegoal")]
        public string HomeTruegoal { get; set; }


        /// <summary>
        /// 客场净进球数
        /// </summary>
        [JsonProperty("away_truegoal")]
        public string AwayTruegoal { get; set; }


        /// <summary>
        /// Kept as raw text. It is not read here.
        /// </summary>
        [JsonProperty("man_ctrl")]
        public string ManCtrl { get; set; }


        /// <summary>
        /// Kept as given.
        /// </summary>
        [JsonProperty("opta_id")]
        public string OptaId { get; set; }


        /// <summary>
        /// Kept as given.
        /// </summary>
        [JsonProperty("sl_id")]
        public string SlId { get; set; }


        /// <summary>
        /// 球队的LOGO
        /// </summary>
        [JsonProperty("logo")]
        public string Logo { get; set; }
    
    }
}
