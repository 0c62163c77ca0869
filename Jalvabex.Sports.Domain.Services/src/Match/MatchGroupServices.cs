/*
 * Distributes matches into date-keyed groups in an observable collection. A match joins the group
 * whose MatchDate equals its Date, and a new group is created when none exists. One method
 * prepends and the other appends, so new matches can go before or after what the collection
 * already holds.
 */
using System.Collections.Generic;
using System.Linq;
using Jalvabex.Sports.Domain.Match;
using System.Collections.ObjectModel;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class MatchGroupServices
    {
        public void GenerateGroupByReverse(ObservableCollection<MatchGroupModel> groupList, List<MatchInfoModel> matchList)
        {
            // Going from the last match to the first and inserting each at index 0 keeps
            // matchList's order at the front. For example, matches A then B on one new date end up
            // as A, B. New groups are likewise put first.
            for (int i = matchList.Count - 1; i >= 0; i--)
            {
                var g = groupList.FirstOrDefault(grp => grp.MatchDate == matchList[i].Date);
                if (g == null)
                {
                    g = new MatchGroupModel()
                    {
                        MatchDate = matchList[i].Date,
                        MatchList = new ObservableCollection<MatchInfoModel>()
                    };
                    groupList.Insert(0, g);
                }
                g.MatchList.Insert(0, matchList[i]);
            }
        }

        public void GenerateGroupByOrder(ObservableCollection<MatchGroupModel> groupList, List<MatchInfoModel> matchList)
        {
            foreach (var item in matchList)
            {
                var g = groupList.FirstOrDefault(grp => grp.MatchDate == item.Date);
                if (g == null)
                {
                    g = new MatchGroupModel()
                    {
                        MatchDate = item.Date,
                        MatchList = new ObservableCollection<MatchInfoModel>()
                    };
                    groupList.Add(g);
                }
                g.MatchList.Add(item);
            }
        }
    }
}
