/*
 * Declares match-listing, live, news, video, vote and subscription calls, with MatchRestServices
 * named by the Resolve attribute. The listing calls share MatchResultDTO and a HotMatchLoadDirect
 * argument, so one view can page hot, event, team or subscribed matches the same way. VoteTeam and
 * AddOrCancelSubscribe return plain Tasks, so completion is their only result.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.DTO.Match.Data;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.DTO.Match.Info;
using Jalvabex.Sports.Server.Services.Match.Imp;
using Jalvabex.Sports.Server.DTO.Match.Live;
using Jalvabex.Sports.Server.DTO.Match.Vote;
using Jalvabex.Sports.Server.DTO.Match.Subscribe;
using Jalvabex.Sports.Server.DTO.Match.Date;
using Jalvabex.Sports.Server.DTO.Match.News;
using Jalvabex.Sports.Server.DTO.Match.Videos;

namespace Jalvabex.Sports.Server.Services.Match
{
    /// <summary>
    /// 提供与比赛相关的(非比赛本身的数据)的Rest微服务
    /// </summary>
    [Resolve(typeof(MatchRestServices))]
    public interface IMatchRestServices
    {
        Task<SubscribeTeamItemDTO[]> LoadMySubscribeTeam();

        /// <summary>
        /// Unlike the other listings, this call pages by a separate date and time pair and takes no
        /// beginDate.
        /// </summary>
        Task<MatchResultDTO> LoadMySubscribeMatch(HotMatchLoadDirect direct, string date, string time);

        Task<MatchResultDTO> LoadMatchsByHot(string beginDate, HotMatchLoadDirect direct);

        /// <summary>
        /// Takes a date range rather than a direction.
        /// </summary>
        Task<MatchDateResultDTO> LoadMatchsDate(string beginDate, string endDate);

        Task<MatchResultDTO> LoadMatchsByEvent(string eventId, string beginDate, HotMatchLoadDirect direct);

        Task<MatchResultDTO> LoadMatchsByTeam(string teamId, string beginDate, HotMatchLoadDirect direct);

        /// <summary>
        /// orderid defaults to null, so the first request can leave it out.
        /// </summary>
        Task<MatchLiveResultDTO> LoadMatchLives(string matchId, int pageSize, int order, string orderid = null);

        /// <summary>
        /// Match and team news share MatchNewsResultDTO and page by lastNewsTime and an int
        /// pageSize.
        /// </summary>
        Task<MatchNewsResultDTO> LoadMatchNews(string livecastId, string lastNewsTime, int pageSize);

        Task<MatchNewsResultDTO> LoadTeamNews(string teamId, string lastNewsTime, int pageSize);

        Task<MatchVideosResultDTO> LoadMatchVideos(string livecastId, string videourl, string ifRotateVideo);

        Task<TeamVoteResultDTO> LoadTeamVote(string matchId);

        /// <summary>
        /// The vote is one of the two TeamEnum values, host or visit.
        /// </summary>
        Task VoteTeam(string matchId, TeamEnum team);

        /// <summary>
        /// SubscribeFlagEnum.Subscribed equals Add, so either name gives the same flag; type is
        /// Team (1) or Match (2), and leagueType defaults to null.
        /// </summary>
        Task AddOrCancelSubscribe(SubscribeFlagEnum flag, SubscribeTypeEnum type, string id, string leagueType=null);
    }
}
