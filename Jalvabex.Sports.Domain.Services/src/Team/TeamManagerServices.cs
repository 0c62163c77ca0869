/*
 * Builds the football and basketball event list from the remote event service, each event carrying
 * its teams as TeamModel objects. LoadEventWithTeam filters the raw events by type.
 * EventWithTeamDTOToModel copies the event fields and converts each team through TeamDTOToModel,
 * passing the event type down so every team gets a matching TeamTypeEnum. UpdateEventList takes an
 * already built list, reads the stored HomeTeamModel setting and sets IsHomeTeam on at most one
 * basketball team and one football team.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Team;
using Jalvabex.Sports.Server.DTO.Event.Info;
using Jalvabex.Sports.Server.Services.MatchEvent;
using Jalvabex.Sports.Storage.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Team
{
    /// <summary>
    /// 功能:服务中心—球队服务
    /// </summary>
    public class TeamManagerServices
    {
        /// <summary>
        /// 远程赛事服务
        /// </summary>
        IMatchEventServices eventRest = Ioc<IMatchEventServices>.Create();

        /// <summary>
        /// 加载球队
        /// </summary>
        /// <returns></returns>
        public async Task<List<EventModel>> LoadEventWithTeam()
        {
            var result = await eventRest.LoadEventList();
            List<EventModel> eventList = new List<EventModel>();
            foreach (var item in result.Data)
            {
                // Only the exact lowercase strings "football" and "basketball" pass this check;
                // any other type is dropped, so the returned list may be empty.
                if (item.Type == "football" || item.Type == "basketball")
                {
                    eventList.Add(EventWithTeamDTOToModel(item));
                }
            }
            return eventList;
        }

        /// <summary>
        /// 功能:转换球队接口数据为model对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        private EventModel EventWithTeamDTOToModel(MatchEventItemDTO dto)
        {
            EventModel model = new EventModel();
            model.EventId = dto.Id;
            model.EventLogo = dto.Logo;
            model.EventName = dto.Name;
            model.Type = dto.Type;
            // TeamList is always created, so an event with no teams in dto.Team.More still has an
            // empty, non-null list.
            model.TeamList = new List<TeamModel>();
            foreach (var item in dto.Team.More)
            {
                model.TeamList.Add(TeamDTOToModel(item, model.Type));
            }
            return model;
        }

        /// <summary>
        /// 功能:转换队伍数据为model
        /// </summary>
        /// <returns></returns>
        private TeamModel TeamDTOToModel(EventTeamItemDTO dto, string type)
        {
            TeamModel model = new TeamModel();
            model.Id = dto.Id;
            model.Logo = dto.Logo;
            model.Name = dto.Name;
            // Any type other than "football" maps to Basketball; LoadEventWithTeam only passes the
            // two filtered types, so the else branch means basketball there.
            if (type == "football")
            {
                model.TeamType = Common.CustomEnum.TeamTypeEnum.Football;
            }
            else
            {
                model.TeamType = Common.CustomEnum.TeamTypeEnum.Basketball;
            }
            return model;
        }

        /// <summary>
        /// 功能:更新事件点亮球队
        /// </summary>
        /// <returns></returns>
        private async Task UpdateEventList(List<EventModel> eventList)
        {
            var model = await StorageProvider.Setting<HomeTeamModel>().Get();
            // Each flag means that side is finished. A side with no stored team id starts as
            // finished because there is nothing to match.
            bool isFootball = false;
            bool isBasketball = false;
            if (string.IsNullOrEmpty(model.FootballTeamId))
            {
                isFootball = true;
            }
            if (string.IsNullOrEmpty(model.BasketballTeamId))
            {
                isBasketball = true;
            }

            // When neither a football nor a basketball home team id is stored, no team can be
            // marked, so the method returns without scanning.
            if (isBasketball && isFootball)
            {
                return;
            }

            foreach (var @event in eventList)
            {
                foreach (var team in @event.TeamList)
                {
                    if (team.TeamType == Common.CustomEnum.TeamTypeEnum.Basketball)
                    {
                        // Only the first basketball team whose id matches is marked. Setting the
                        // flag stops a later event that lists the same team from being marked too.
                        if (!isBasketball && team.Id == model.BasketballTeamId)
                        {
                            team.IsHomeTeam = true;
                            isBasketball = true;
                        }
                    }
                    else
                    {
                        if (!isFootball && team.Id == model.FootballTeamId)
                        {
                            team.IsHomeTeam = true;
                            isFootball = true;
                        }
                    }
                    // This stops the scan once both sides are resolved. For example, with
                    // FootballTeamId "12" and an empty BasketballTeamId, isBasketball starts true,
                    // so the method returns as soon as the first football team with Id "12" is
                    // flagged.
                    if (isFootball && isBasketball)
                    {
                        return;
                    }
                }
            }
        }
    }
}
