namespace Jalvabex.Sports.Domain.Match
{
    /// <summary>
    /// One event on a football match timeline, placed left or right by team.
    /// </summary>
    public class MatchDataFootballTimelineModel
    {
        /// <summary>
        /// 事件简称
        /// </summary>
        public string EventCode
        {
            get;
            set;
        }

        /// <summary>
        /// 事件中文简称
        /// </summary>
        public string EventCodeCn
        {
            get;
            set;
        }

        /// <summary>
        /// 事件时间
        /// </summary>
        public string Time
        {
            get;
            set;
        }
        /// <summary>
        /// 球员名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 球队ID
        /// </summary>
        public string SlTeamId
        {
            get;
            set;
        }
        /// <summary>
        /// 是否显示在左侧
        /// </summary>
        public bool isLeftTeam
        {
            get;
            set;
        }
    }
}
