/*
 * Groups matches under a date string for list display.
 */
using System.Collections.ObjectModel;

namespace Jalvabex.Sports.Domain.Match
{
    public class MatchGroupModel : NotifyBaseModel
    {
        /// <summary>
        /// 比赛时间
        /// </summary>
        public string MatchDate
        {
            get;
            set;
        }
        private ObservableCollection<MatchInfoModel> matchList;

        public ObservableCollection<MatchInfoModel> MatchList
        {
            get { return matchList; }
            set { 
                matchList = value;
                // Only replacing the whole list raises a notice. Changes to MatchDate do not, and
                // item changes are reported by the ObservableCollection itself.
                this.NotifyPropertyChange(() => MatchList);
            }
        }
    }
}
