using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Info
{
    ///<Summary>
    /// 赛程中的具体一项
    ///<Summary>
    public class MatchItemDTO
    {
        #region 唯一标识

        /// <summary>
        /// 直播间ID
        /// </summary>
        [JsonProperty("livecast_id")]
        public string LivecastId { set; get; }

        /// <summary>
        /// 轮次，即MatchId中的“MatchID=04255百”这个字段
        /// </summary>
        [JsonProperty("Season")]
        public string Season { set; get; }

        #endregion

        #region 比赛信息

        /// <summary>
        /// 直播状态
        /// 可能的值：
        /// 0 : 未开始
        /// -1 : 已完成
        /// 1 : 正在直播
        /// </summary>
        [JsonProperty("status")]
        public string Status { set; get; }

        /// <summary>
        /// 满场分（加时赛得分要另算）
        /// </summary>
        [JsonProperty("Score1")]
        public string Score1 { set; get; }

        /// <summary>
        /// 满场分（加时赛得分要另算）
        /// </summary>
        [JsonProperty("Score2")]
        public string Score2 { set; get; }

        /// <summary>
        /// 比赛ID
        /// </summary>
        [JsonProperty("MatchId")]
        public string MatchId { set; get; }

        /// <summary>
        /// 比赛日期
        /// </summary>
        [JsonProperty("date")]
        public string Date { set; get; }

        /// <summary>
        /// 直播时间
        /// </summary>
        [JsonProperty("time")]
        public string Time { set; get; }

        /// <summary>
        /// 主队ID
        /// </summary>
        [JsonProperty("Team1Id")]
        public string Team1Id { set; get; }

        /// <summary>
        /// 主队简称
        /// </summary>
        [JsonProperty("Team1")]
        public string Team1 { set; get; }

        /// <summary>
        /// 客队ID
        /// </summary>
        [JsonProperty("Team2Id")]
        public string Team2Id { set; get; }

        /// <summary>
        /// 客队简称
        /// </summary>
        [JsonProperty("Team2")]
        public string Team2 { set; get; }

        /// <summary>
        /// 主队logo
        /// </summary>
        [JsonProperty("Flag1")]
        public string Flag1 { set; get; }

        /// <summary>
        /// 客队logo
        /// </summary>
        [JsonProperty("Flag2")]
        public string Flag2 { set; get; }

        /// <summary>
        /// 主队小logo
        /// </summary>
        [JsonProperty("Flag1_small")]
        public string Flag1Small { set; get; }

        /// <summary>
        /// 客队小logo
        /// </summary>
        [JsonProperty("Flag2_small")]
        public string Flag2Small { set; get; }

        /// <summary>
        /// 直播url
        /// </summary>
        [JsonProperty("LiveUrl")]
        public string LiveUrl { set; get; }

        /// <summary>
        /// 视频直播流
        /// </summary>
        [JsonProperty("VideoLiveUrl")]
        public string VideoLiveUrl { set; get; }

        /// <summary>
        /// 预选赛字段，NBA用不到
        /// </summary>
        [JsonProperty("group")]
        public string Group { set; get; }

        /// <summary>
        /// 旁白员信息，NBA用不到
        /// </summary>
        [JsonProperty("narrator")]
        public string Narrator { set; get; }

        /// <summary>
        /// 直播中文状态
        /// </summary>
        [JsonProperty("status_cn")]
        public string StatusCn { set; get; }

        /// <summary>
        /// 数据来源
        /// </summary>
        [JsonProperty("data_from")]
        public string DataFrom { set; get; }

        /// <summary>
        /// 联赛标识
        /// </summary>
        [JsonProperty("Discipline")]
        public string Discipline { set; get; }
 
        /// <summary>
        /// 足球联赛赛季语言，一般情况下不展示
        /// </summary>
        [JsonProperty("Round")]
        public string Round { set; get; }

        /// <summary>
        /// 足球联赛赛季语言，一般情况下不展示
        /// </summary>
        [JsonProperty("Round_cn")]
        public string RoundCn { set; get; }

        /// <summary>
        /// 比赛节数
        /// </summary>
        [JsonProperty("period")]
        public string Period { set; get; }

        /// <summary>
        /// 比赛节数中文
        /// </summary>
        [JsonProperty("period_cn")]
        public string PeriodCn { set; get; }

        /// <summary>
        /// 缩略标题
        /// </summary>
        [JsonProperty("ShortTitle")]
        public string ShortTitle { set; get; }

        /// <summary>
        /// 联赛类型
        /// </summary>
        [JsonProperty("LeagueType_cn")]
        public string LeagueType { set; get; }

        /// <summary>
        /// 赛程标题
        /// </summary>
        [JsonProperty("Title")]
        public string Title { set; get; }

        /// <summary>
        /// 所处赛程的赛季阶段
        /// </summary>
        [JsonProperty("LiveStatusExtra_cn")]
        public string StatusExtra { set; get; }

        /// <summary>
        /// Stream address kept as raw text. Nothing here checks that it is present, so a caller
        /// must handle null or empty before playing it.
        /// </summary>
        [JsonProperty("M3u8")]
        public string M3u8 { set; get; }

        /// <summary>
        /// 播出方式
        /// </summary>
        [JsonProperty("LiveMode")]
        public string LiveMode { set; get; }

        /// <summary>
        /// 直播视频开始时间
        /// </summary>
        [JsonProperty("VideoBeginTime")]
        public string VideoBeginTime { set; get; }

        /// <summary>
        /// Kept as a string, like every field in this class, so any JSON scalar the service sends
        /// binds without a conversion error. Callers compare the text themselves.
        /// </summary>
        [JsonProperty("if_rotate_video")]
        public string IfRotateVideo { set; get; }

        /// <summary>
        /// 视频直播ID
        /// </summary>
        [JsonProperty("VideoUrl")]
        public string VideoUrl { set; get; }

        /// <summary>
        /// 评论id
        /// </summary>
        [JsonProperty("comment_id")]
        public string CommentId { set; get; }

        /// <summary>
        /// 赛事中文名
        /// </summary>
        [JsonProperty("Discipline_cn")]
        public string DisciplineCn { set; get; }

        #endregion
    }
}
