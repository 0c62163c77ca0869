/*
 * Builds the event list from two feeds of the same service. The first feed's top-level events and
 * their sub-events are flattened into models. The second feed's entries are then kept only if
 * their EventId appears in that flattened list. The result takes its order, names and logos from
 * the second feed, while the first acts only as a filter.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Server.DTO.Event.Info;
using Jalvabex.Sports.Server.DTO.Event.InfoNew;
using Jalvabex.Sports.Server.Services.MatchEvent;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class MatchEventServices
    {
        public async Task<List<EventModel>> LoadEventList()
        {
            var contentDTO = await rest.LoadEventList();
            var result = await rest.LoadNewEventList();
            var list = new List<EventModel>();
            foreach (var item in contentDTO.Data)
            {
                list.AddRange(EventDTOFullToModel(item));
            }
            var eventNewList = new List<EventModel>();
            foreach (var item in result.Data.List)
            {
                eventNewList.Add(EventNewDTOToModel(item));
            }
            // Walking backwards means removing an entry never shifts one that is still to be
            // checked. Each check is a linear Find, so the cost grows with the size of both lists.
            for (int i = eventNewList.Count - 1; i >= 0; i--)
            {
                if (list.Find(old => old.EventId == eventNewList[i].EventId) == null)
                {
                    eventNewList.Remove(eventNewList[i]);
                }
            }
            return eventNewList;
        }


        private EventModel EventNewDTOToModel(EventItemDTO dto)
        {
            return new EventModel()
            {
                EventId = dto.ID,
                EventName = dto.Title,
                EventLogo = dto.Logo
            };
        }

        private List<EventModel> EventDTOFullToModel(MatchEventItemDTO dto)
        {
            var list = new List<EventModel>();
            list.Add(EventDTOToModel(dto));
            foreach (var item in dto.Sub)
            {
                // Sub-events with an empty name or with that one fixed name are left out. They can
                // then pass the filter in LoadEventList only if another kept entry shares their
                // id.
                if (item.Name != "超级杯" && item.Name != "")
                {
                    list.Add(EventSubDTOToModel(item));
                }
            }
            return list;
        }

        private EventModel EventDTOToModel(MatchEventItemDTO dto)
        {
            return new EventModel()
            {
                EventId = dto.Id,
                EventLogo = dto.Logo,
                EventName = dto.Name,
                Type = dto.Type
            };
        }

        private EventModel EventSubDTOToModel(MatchEventSubItemDTO dto)
        {
            return new EventModel()
            {
                EventId = dto.Id,
                EventLogo = dto.Logo,
                EventName = dto.Name
            };
        }

        IMatchEventServices rest = Jalvabex.Sports.Common.InversionofControl.Ioc<IMatchEventServices>.Create();
    }
}
