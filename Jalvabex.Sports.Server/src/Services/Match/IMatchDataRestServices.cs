/*
 * Declares the per-match statistics calls, split by sport and view, and each returns its own
 * result DTO asynchronously. The Resolve attribute names MatchDataRestServices as the
 * implementation. The calls do not share one key: some take matchId and others take livecastId, so
 * a caller may need both identifiers for one match.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.DTO.Match.Data;
using Jalvabex.Sports.Server.DTO.Match.Data.Team;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.Services.Match.Imp;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.PlayerStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.Timeline;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.FirstPublish;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Tennis.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Billiard.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Other.MatchStatistics;

namespace Jalvabex.Sports.Server.Services.Match
{
    /// <summary>
    /// 提供与比赛相关的数据(不仅仅包括球队数据)的Rest微服务
    /// </summary>
    [Resolve(typeof(MatchDataRestServices))]
    public interface IMatchDataRestServices
    {
        /// <summary>
        /// Shared team data for one match, keyed only by livecastId.
        /// </summary>
        Task<TeamMatchDataResultDTO> LoadMatchCommonData(string livecastId);

        /// <summary>
        /// Takes matchId, while the basketball player call below takes livecastId, so a basketball
        /// view needs both ids; type is passed through as a plain string.
        /// </summary>
        Task<BasketballMatchStatisticsResultDTO> LoadBasketballMatchStatistics(string matchId, string type);

        Task<BasketballPlayerResultDTO> LoadBasketballPlayerStatistics(string livecastId, string type);

        /// <summary>
        /// The football timeline is also keyed by matchId rather than livecastId.
        /// </summary>
        Task<FootballTimelineResultDTO> LoadFootballTimeline(string matchId);

        /// <summary>
        /// This call and the football, tennis and billiard statistics calls each pair livecastId
        /// with a datafrom string.
        /// </summary>
        Task<FootballTeamFirstPubResultDTO> LoadFootballFirstPub(string livecastId, string datafrom);

        Task<FootballMatchStatisticsResultDTO> LoadFootballMatchStatistics(string livecastId, string datafrom);

        Task<TennisMatchStatisticsResultDTO> LoadTennisMatchStatistics(string livecastId, string datafrom);

        Task<BilliardMatchStatisticsResultDTO> LoadBilliardMatchStatistics(string livecastId, string datafrom);

        /// <summary>
        /// Takes only livecastId, with no type or datafrom.
        /// </summary>
        Task<OtherMatchStatisticsResultDTO> LoadOtherMatchStatistics(string livecastId);
    }
}
