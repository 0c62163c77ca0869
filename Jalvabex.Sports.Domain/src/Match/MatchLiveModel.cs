/*
 * Models one entry of a text live feed and the optional link attached to it. MatchLiveModel
 * carries the entry's id, content, both team scores, round and team names; only IsFirst raises a
 * change notice. MatchLiveLinkModel holds a link's title, type, image and target URL as plain
 * strings.
 */
using System;

namespace Jalvabex.Sports.Domain.Match
{
    /// <summary>
    /// 文字直播
    /// </summary>
    public class MatchLiveModel : NotifyBaseModel
    {
        private bool isFirst;
        public bool IsFirst
        {
            get { return isFirst; }
            set
            {
                isFirst = value;
                // Raises a notice on every assignment, equal values included, so this marker can
                // be moved after binding.
                this.NotifyPropertyChange(() => IsFirst);
            }
        }

        private string id;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string content;
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        private string teamOneScore;
        /// <summary>
        /// Scores are strings kept as received, with no numeric checks.
        /// </summary>
        public string TeamOneScore
        {
            get { return teamOneScore; }
            set { teamOneScore = value; }
        }

        private string teamTwoScore;
        public string TeamTwoScore
        {
            get { return teamTwoScore; }
            set { teamTwoScore = value; }
        }

        private string round;
        public string Round
        {
            get { return round; }
            set { round = value; }
        }

        private MatchLiveLinkModel link;
        public MatchLiveLinkModel Link
        {
            get { return link; }
            // Link may be null. HasLink is stored on its own and is not computed from Link, so the
            // two can disagree unless they are set together.
            set { link = value; }
        }

        private bool hasLink;
        public bool HasLink
        {
            get { return hasLink; }
            set { hasLink = value; }
        }

        private string teamOneName;
        /// <summary>
        /// 比赛队伍1名称
        /// </summary>
        public string TeamOneName
        {
            get { return teamOneName; }
            set { teamOneName = value; }
        }
        private string teamTwoName;
        /// <summary>
        /// 比赛队伍2名称
        /// </summary>
        public string TeamTwoName
        {
            get { return teamTwoName; }
            set { teamTwoName = value; }
        }

    }

    
    /// <summary>
    /// link对象
    /// </summary>
    public class MatchLiveLinkModel{

            /// <summary>
            /// The link's fields are plain strings with no notifications. Type is free text rather
            /// than an enum, so any value is accepted.
            /// </summary>
            private string title;

            public string Title
            {
                get { return title; }
                set { title = value; }
            }
            private string type;

            public string Type
            {
                get { return type; }
                set { type = value; }
            }
            private string imgUrl;

            public string ImgUrl
            {
                get { return imgUrl; }
                set { imgUrl = value; }
            }
            private string linkUrl;

            /// <summary>
            /// Neither LinkUrl nor ImgUrl is checked to be a valid URI.
            /// </summary>
            public string LinkUrl
            {
                get { return linkUrl; }
                set { linkUrl = value; }
            }

        

    }
}
