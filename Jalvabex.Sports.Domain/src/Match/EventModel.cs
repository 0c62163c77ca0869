/*
 * Plain holder for an event's id, name, logo, type and list of teams. Each property only reads or
 * writes its backing field and raises no change notice, so a bound view does not update when a
 * value changes.
 */
using System;
using System.Collections.Generic;
using Jalvabex.Sports.Domain.Team;

namespace Jalvabex.Sports.Domain.Match
{
    public class EventModel
    {
        private string eventId;
        private string eventName;
        private string eventLogo;
        private string type;
        private List<TeamModel> teamList;

        public string EventId
        {
            get { return eventId; }
            set { eventId = value; }
        }

        public string EventName
        {
            get { return eventName; }
            set { eventName = value; }
        }

        public string EventLogo
        {
            get { return eventLogo; }
            set { eventLogo = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// TeamList is null until it is assigned.
        /// </summary>
        public List<TeamModel> TeamList
        {
            get { return teamList; }
            set { teamList = value; }
        }
    }
}
