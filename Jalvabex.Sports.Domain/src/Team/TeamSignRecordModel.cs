/*
 * Keeps football and basketball sign dates as strings in separate lists, both made empty in the
 * constructor so they are never null at first.
 */
using System.Collections.Generic;

namespace Jalvabex.Sports.Domain.Team
{
    public class TeamSignRecordModel
    {
        public List<string> FootballSignDateList;
        public List<string> BasketballSignDateList;
        public TeamSignRecordModel()
        {
            FootballSignDateList = new List<string>();
            BasketballSignDateList = new List<string>();
        }
    }
}
