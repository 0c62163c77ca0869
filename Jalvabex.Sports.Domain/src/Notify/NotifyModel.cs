/*
 * Describes one match notification: the match, the text shown and the page to launch. Two empty
 * subclasses mark start and end notices, so code can tell the two apart by type alone.
 */
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Notify
{
    /// <summary>
    /// 比赛通知模型
    /// </summary>
    public class NotifyModel
    {
        /// <summary>
        /// 比赛对象
        /// </summary>
        public MatchInfoModel Match
        {
            get;
            set;
        }

        /// <summary>
        /// 通知文字
        /// </summary>
        public string Text
        {
            get;
            set;
        }
        /// <summary>
        /// 通知点击启动的页面
        /// </summary>
        public string Launch
        {
            get;
            set;
        }
    }

    public class StartNotifyModel : NotifyModel
    {

    }

    public class EndNotifyModel : NotifyModel
    {
    }
}
