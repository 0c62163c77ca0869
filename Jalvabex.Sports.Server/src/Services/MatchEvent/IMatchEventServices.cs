/*
 * Loads the event list in two shapes, each with its own DTO, and pages an event's news.
 * MatchEventServices is named by Resolve.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.DTO.Event.Info;
using Jalvabex.Sports.Server.DTO.Event.InfoNew;
using Jalvabex.Sports.Server.DTO.Event.News;
using Jalvabex.Sports.Server.Services.MatchEvent.Imp;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Server.Services.MatchEvent
{
    /// <summary>
    /// 提供赛事列表的微服务
    /// </summary>
    [Resolve(typeof(MatchEventServices))]
    public interface IMatchEventServices
    {
        Task<MatchEventResultDTO> LoadEventList();

        Task<EventResultDTO> LoadNewEventList();

        /// <summary>
        /// pubTime and pageSize are both strings here.
        /// </summary>
        Task<EventNewsResultDTO> LoadEventNewsList(string eventId, string pubTime, string pageSize);
    }
}
