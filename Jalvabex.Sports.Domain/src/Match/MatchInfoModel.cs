/*
 * Carries what the app shows about one match: ids, date and time, both teams with scores and flag
 * images, status text and parsed status, narrator, several stream links, vote counts and
 * subscription state. Most properties only store a backing field. Only IsSubscribe and the three
 * vote counts raise change notices, so bound views refresh only for those. LiveType is worked out
 * from the two live links on every read, and LiveTypeText turns it into a label.
 * RemoveFromListAction holds a callback and is left out of JSON.
 */
using Newtonsoft.Json;
using Jalvabex.Sports.Domain.Common.CustomEnum;
using System;

namespace Jalvabex.Sports.Domain.Match
{
    /// <summary>
    /// 比赛信息类
    /// </summary>
    public class MatchInfoModel : NotifyBaseModel
    {
        /// <summary>
        /// Id and the other plain properties below store what they are given with no checks and no
        /// change notice, so a bound view keeps the old value if they change after binding.
        /// </summary>
        private string id;
        /// <summary>
        /// 比赛ID
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string livecastId;
        /// <summary>
        /// 转播ID
        /// </summary>
        public string LivecastId
        {
            get { return livecastId; }
            set { livecastId = value; }
        }

        /// <summary>
        /// Week and Date are kept as raw strings; nothing here parses or validates them.
        /// </summary>
        private string week;
        public string Week
        {
            get { return week; }
            set { week = value; }
        }

        private string date;
        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// Kept as a string apart from Date and Week; nothing here combines them.
        /// </summary>
        private string time;
        /// <summary>
        /// 比赛时间
        /// </summary>
        public string Time
        {
            get { return time; }
            set { time = value; }
        }

        /// <summary>
        /// Team one and team two each have an id, a name, a score and large and small flag URLs,
        /// kept as parallel pairs of fields.
        /// </summary>
        private string teamOneId;
        /// <summary>
        /// 球队1Id
        /// </summary>
        public string TeamOneId
        {
            get { return teamOneId; }
            set { teamOneId = value; }
        }


        private string teamOneName;
        /// <summary>
        /// 球队1名称
        /// </summary>
        public string TeamOneName
        {
            get { return teamOneName; }
            set { teamOneName = value; }
        }

        /// <summary>
        /// Scores are strings, so a missing score stays null or empty rather than becoming 0.
        /// </summary>
        private string teamOneScore;
        /// <summary>
        /// 球队1得分
        /// </summary>
        public string TeamOneScore
        {
            get { return teamOneScore; }
            set { teamOneScore = value; }
        }

        private string teamTwoId;
        /// <summary>
        /// 球队2Id
        /// </summary>
        public string TeamTwoId
        {
            get { return teamTwoId; }
            set { teamTwoId = value; }
        }

        private string teamTwoName;
        /// <summary>
        /// 球队2名称
        /// </summary>
        public string TeamTwoName
        {
            get { return teamTwoName; }
            set { teamTwoName = value; }
        }
        private string teamTwoScore;
        /// <summary>
        /// 球队2得分
        /// </summary>
        public string TeamTwoScore
        {
            get { return teamTwoScore; }
            set { teamTwoScore = value; }
        }
        private string shortTitle;
        /// <summary>
        /// 赛事名称
        /// </summary>
        public string ShortTitle
        {
            get { return shortTitle; }
            set { shortTitle = value; }
        }

        private string round;
        /// <summary>
        /// 赛季名
        /// </summary>
        public string Round
        {
            get { return round; }
            set { round = value; }
        }

        private string period;
        /// <summary>
        /// 所在场次
        /// </summary>
        public string Period
        {
            get { return period; }
            set { period = value; }
        }

        private string teamOneflagUrl;
        /// <summary>
        /// 球队1标志图片大图
        /// </summary>
        public string TeamOneflagUrl
        {
            get { return teamOneflagUrl; }
            set { teamOneflagUrl = value; }
        }

        private string teamTwoflagUrl;
        /// <summary>
        /// 球队2标志图片大图
        /// </summary>
        public string TeamTwoflagUrl
        {
            get { return teamTwoflagUrl; }
            set { teamTwoflagUrl = value; }
        }

        private string teamOneflagSmallUrl;
        /// <summary>
        /// 球队1标志图片小图
        /// </summary>
        public string TeamOneflagSmallUrl
        {
            get { return teamOneflagSmallUrl; }
            set { teamOneflagSmallUrl = value; }
        }
        private string teamTwoflagSmallUrl;
        /// <summary>
        /// 球队2标志图片小图
        /// </summary>
        public string TeamTwoflagSmallUrl
        {
            get { return teamTwoflagSmallUrl; }
            set { teamTwoflagSmallUrl = value; }
        }

        private string narrator;
        /// <summary>
        /// 解说员
        /// </summary>
        public string Narrator
        {
            get { return narrator; }
            set { narrator = value; }
        }

        /// <summary>
        /// Status holds the text as received. StatusEnum below is not derived from it here, so
        /// whoever sets one must also set the other to keep them in step.
        /// </summary>
        private string status;
        /// <summary>
        /// 比赛状态
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Defaults to the enum's zero value until it is assigned.
        /// </summary>
        private MatchStatusEnum statusEnum;
        /// <summary>
        /// 解析过后的比赛状态
        /// </summary>
        public MatchStatusEnum StatusEnum
        {
            get { return statusEnum; }
            set { statusEnum = value; }
        }

        /// <summary>
        /// Any non-empty value here makes LiveType return Video, whatever LiveUrl holds.
        /// </summary>
        private string videoLiveUrl;
        /// <summary>
        /// 视频直播地址
        /// </summary>
        public string VideoLiveUrl
        {
            get { return videoLiveUrl; }
            set { videoLiveUrl = value; }
        }

        /// <summary>
        /// LiveType reads this only when VideoLiveUrl is null or empty; in that case a non-empty
        /// value gives Pic.
        /// </summary>
        private string liveUrl;
        /// <summary>
        /// 图文/文字直播地址
        /// </summary>
        public string LiveUrl
        {
            get { return liveUrl; }
            set { liveUrl = value; }
        }
        private string statusExtra;

        /// <summary>
        /// 比赛状态后拓展字段
        /// </summary>
        public string StatusExtra
        {
            get { return statusExtra; }
            set { statusExtra = value; }
        }

        private string leagueType;
        /// <summary>
        /// 赛事类型
        /// </summary>
        public string LeagueType
        {
            get { return leagueType; }
            set { leagueType = value; }
        }

        private string title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        private string discipline;
        /// <summary>
        /// 详细赛事
        /// </summary>
        public string Discipline
        {
            get { return discipline; }
            set { discipline = value; }
        }

        private string disciplineCn;
        /// <summary>
        ///  详细赛事名称中文
        /// </summary>
        public string DisciplineCn
        {
            get { return disciplineCn; }
            set { disciplineCn = value; }
        }

        private bool isSubscribe;

        /// <summary>
        /// 是否订阅
        /// </summary>
        public bool IsSubscribe
        {
            get { return isSubscribe; }
            set{ 
                isSubscribe = value;
                // Raises a change notice on every assignment, even when the value is the same,
                // because the setter does not compare old and new values.
                this.NotifyPropertyChange(() => IsSubscribe);
            }
        }

        /// <summary>
        /// 一队投票数
        /// </summary>
        private double teamOneVote;
        public double TeamOneVote
        {
            get { return teamOneVote; }
            set
            {
                teamOneVote = value;
                // Nothing links TotalVote to the two team counts. Setting TeamOneVote to 30 and
                // TeamTwoVote to 70 leaves TotalVote at whatever it was, 0 by default.
                this.NotifyPropertyChange(() => TeamOneVote);
            }
        }

        /// <summary>
        /// 二队投票数
        /// </summary>
        private double teamTwoVote;
        public double TeamTwoVote
        {
            get { return teamTwoVote; }
            set
            {
                teamTwoVote = value;
                this.NotifyPropertyChange(() => TeamTwoVote);
            }
        }

        /// <summary>
        /// 总投票数
        /// </summary>
        private double totalVote;
        public double TotalVote
        {
            get { return totalVote; }
            set
            {
                totalVote = value;
                // Because the counts are doubles, dividing a team count by a zero TotalVote yields
                // NaN or infinity rather than throwing.
                this.NotifyPropertyChange(() => TotalVote);
            }
        }
        /// <summary>
        /// (已取消相关控件)
        /// </summary>
        private string dataFrom;
        /// <summary>
        /// Nothing in this class reads DataFrom, LiveMode or IfRotateVideo; they only carry values.
        /// </summary>
        public string DataFrom
        {
            get { return dataFrom; }
            set { dataFrom = value; }
        }

        private string m3u8;
        /// <summary>
        /// 图文直播视频地址
        /// </summary>
        public string M3u8
        {
            // M3u8 is another video address, and LiveType ignores it.
            get { return m3u8; }
            set { m3u8 = value; }
        }

        private string liveMode;
        /// <summary>
        /// (已取消相关控件)
        /// </summary>
        public string LiveMode
        {
            get { return liveMode; }
            set { liveMode = value; }
        }

        private string videoBeginTime;
        /// <summary>
        /// Kept as a string and not parsed.
        /// </summary>
        public string VideoBeginTime
        {
            get { return videoBeginTime; }
            set { videoBeginTime = value; }
        }

        private string ifRotateVideo;
        /// <summary>
        /// (已取消相关控件)
        /// </summary>
        public string IfRotateVideo
        {
            get { return ifRotateVideo; }
            set { ifRotateVideo = value; }
        }

        /// <summary>
        /// VideoUrl is separate from VideoLiveUrl and plays no part in LiveType.
        /// </summary>
        private string videoUrl;
        /// <summary>
        /// 视频直播地址
        /// </summary>
        public string VideoUrl
        {
            get { return videoUrl; }
            set { videoUrl = value; }
        }
        /// <summary>
        /// Not derived from any URL field and raises no change notice, so the view shows only the
        /// value set before binding.
        /// </summary>
        private bool showPlayVideoBtn;
        /// <summary>
        /// 显示播放视频按钮
        /// </summary>
        public bool ShowPlayVideoBtn
        {
            get { return showPlayVideoBtn; }
            set { showPlayVideoBtn = value; }
        }

        private string commentId;
        /// <summary>
        /// 此比赛的评论ID
        /// </summary>
        public String CommentId
        {
            get { return commentId; }
            set { commentId = value; }
        }

        /// <summary>
        /// 将本模型从当前比赛列表中移除
        /// </summary>
        [JsonIgnore]
        public Action<MatchInfoModel> RemoveFromListAction
        {
            // JsonIgnore keeps this delegate out of Newtonsoft.Json reading and writing. A model
            // loaded from JSON therefore has it null until code assigns it, and invoking it while
            // null throws NullReferenceException.
            get;
            set;
        }

        public LiveType LiveType
        {
            get
            {
                // The checks run in priority order: video, then picture, then text. For example,
                // VideoLiveUrl "a" with LiveUrl "b" gives Video; VideoLiveUrl "" with LiveUrl "b"
                // gives Pic; both null gives Text.
                if (!string.IsNullOrEmpty(VideoLiveUrl))
                {
                    return Match.LiveType.Video;
                }

                if (!string.IsNullOrEmpty(LiveUrl))
                {
                    return Match.LiveType.Pic;
                }

                // This is the fallback when neither link is set, so every match reports a type.
                return Match.LiveType.Text;
            }
        }

        public string LiveTypeText
        {
            get
            {
                // Recomputes LiveType on each read and raises no change notice, so a bound label
                // keeps its old text if the URLs change later.
                switch (this.LiveType)
                {
                    case LiveType.Video:
                        // Each case returns the fixed label shown for that live type.
                        return "视频直播";
                    case LiveType.Pic:
                        return "图文直播";
                    case LiveType.Text:
                        return "文字直播";
                    default:
                        // The LiveType getter only returns the three handled values, so this
                        // branch is not reached through it.
                        throw new ArgumentException("错误直播类型");
                }
            }
        }
    }
}
