/*
 * Wraps a list of matches; the constructor creates it empty, so Matchs is not null at first.
 */
using System.Collections.Generic;

namespace Jalvabex.Sports.Domain.Match
{
    public class SubscribeMatchListModel
    {
        public List<MatchInfoModel> Matchs
        {
            get;
            set;
        }
        public SubscribeMatchListModel()
        {
            Matchs = new List<MatchInfoModel>();
        }
    }
}
