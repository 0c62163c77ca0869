/*
 * Holds a date, a hot count, a total count and a week, all as strings with no parsing and no
 * change notice, so callers must parse the counts before doing arithmetic.
 */
namespace Jalvabex.Sports.Domain.Match
{
    public class MatchDateModel
    {
        private string date;
        private string hotCount;
        private string totalCount;
        private string week;

        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        public string HotCount
        {
            get { return hotCount; }
            set { hotCount = value; }
        }

        public string TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; }
        }

        public string Week
        {
            get { return week; }
            set { week = value; }
        }
    }
}
