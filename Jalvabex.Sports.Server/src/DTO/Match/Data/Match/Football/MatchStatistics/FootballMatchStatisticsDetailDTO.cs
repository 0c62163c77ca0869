/*
 * Maps one team's row in a football match-statistics response, from shot, pass, cross, tackle and
 * aerial figures to goals and cards. Almost every value is a string as sent. PostDoor and
 * MistargetScoringAtt are the only ints, so only those two default to 0 when missing and fail on a
 * JSON null.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.MatchStatistics
{
    public class FootballMatchStatisticsDetailDTO
    {
        /// <summary>
        /// Id, MatchId and TeamId come from the row's own keys, so a row taken out of
        /// FootballMatchStatisticsResultDTO.DataDic still carries its team apart from its
        /// dictionary key.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("match_id")]
        public string MatchId { get; set; }

        [JsonProperty("team_id")]
        public string TeamId { get; set; }

        [JsonProperty("total_scoring_att")]
        public string TotalScoringAtt { get; set; }

        [JsonProperty("ontarget_scoring_att")]
        public string OntargetScoringAtt { get; set; }

        [JsonProperty("post_scoring_att")]
        public string PostScoringAtt { get; set; }

        [JsonProperty("att_post_high")]
        public string AttPostHigh { get; set; }

        [JsonProperty("total_through_ball")]
        public string TotalThroughBall { get; set; }

        [JsonProperty("fk_foul_won")]
        public string FkFoulWon { get; set; }

        [JsonProperty("fk_foul_lost")]
        public string FkFoulLost { get; set; }

        [JsonProperty("won_corners")]
        public string WonCorners { get; set; }

        [JsonProperty("total_throws")]
        public string TotalThrows { get; set; }

        [JsonProperty("total_offside")]
        public string TotalOffside { get; set; }

        /// <summary>
        /// PossessionPercentage is kept as the raw string, including whatever symbols or decimals
        /// the feed sends, so parse it before comparing.
        /// </summary>
        [JsonProperty("possession_percentage")]
        public string PossessionPercentage { get; set; }

        [JsonProperty("total_long_balls")]
        public string TotalLongBalls { get; set; }

        [JsonProperty("accurate_pass")]
        public string AccuratePass { get; set; }

        [JsonProperty("total_pass")]
        public string TotalPass { get; set; }

        [JsonProperty("accurate_cross")]
        public string AccurateCross { get; set; }

        [JsonProperty("total_cross")]
        public string TotalCross { get; set; }

        [JsonProperty("won_tackle")]
        public string WonTackle { get; set; }

        [JsonProperty("total_tackle")]
        public string TotalTackle { get; set; }

        [JsonProperty("aerial_won")]
        public string AerialWon { get; set; }

        [JsonProperty("aerial_lost")]
        public string AerialLost { get; set; }

        /// <summary>
        /// ModifyTime is an unparsed string; no date type or format is applied to it.
        /// </summary>
        [JsonProperty("modify_time")]
        public string ModifyTime { get; set; }

        [JsonProperty("post_door")]
        public int PostDoor { get; set; }

        [JsonProperty("mistarget_scoring_att")]
        public int MistargetScoringAtt { get; set; }

        /// <summary>
        /// The four percentage fields are read as sent, not computed from the counts above.
        /// Deriving one means parsing two strings; for example, AccuratePass "400" over TotalPass
        /// "500" gives 80.
        /// </summary>
        [JsonProperty("pass_percentage")]
        public string PassPercentage { get; set; }

        [JsonProperty("cross_percentage")]
        public string CrossPercentage { get; set; }

        [JsonProperty("tackle_percentage")]
        public string TacklePercentage { get; set; }

        [JsonProperty("aerial_percentage")]
        public string AerialPercentage { get; set; }

        [JsonProperty("sl_team_id")]
        public string SlTeamId { get; set; }

        [JsonProperty("goals")]
        public string Goals { get; set; }

        /// <summary>
        /// Red, Yellow2 and Yellow are separate string keys, and this class does not add them
        /// together.
        /// </summary>
        [JsonProperty("red")]
        public string Red { get; set; }

        [JsonProperty("yellow2")]
        public string Yellow2 { get; set; }

        [JsonProperty("yellow")]
        public string Yellow { get; set; }
    }
}
