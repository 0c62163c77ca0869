/*
 * Declares league ranking queries: team tables for NBA, CBA and football, and player tables for
 * NBA, football and tennis. Each query returns its own DTO. The Resolve attribute names
 * EventDataRestServices as the implementation.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.DTO.Match.Data;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Football;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.NBA;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Tennis;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.CBA;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.Football;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.NBA;
using Jalvabex.Sports.Server.Services.Match.Imp;
using Jalvabex.Sports.Server.Services.MatchData.Imp;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Server.Services.MatchData
{
    /// <summary>
    /// 提供赛事数据的Rest微服务
    /// </summary>
    [Resolve(typeof(EventDataRestServices))]
    public interface IEventDataRestServices
    {
        /// <summary>
        /// The NBA and CBA team tables take no arguments.
        /// </summary>
        Task<NBATeamRankingResultDTO> LoadNBATeamRankingData();

        Task<CBATeamRankingResultDTO> LoadCBATeamRankingData();

        /// <summary>
        /// category is a free string with no enum to limit it.
        /// </summary>
        Task<NBAPlayerRankingResultDTO> LoadNBAPlayerRankingData(string category);

        /// <summary>
        /// Football tables are keyed by eventId, and the player table also takes a type string.
        /// </summary>
        Task<FootballTeamRankingResultDTO> LoadFootballTeamRankingData(string eventId);

        Task<FootballPlayerRankingResultDTO> LoadFootballPlayerRankingData(string type, string eventId);

        /// <summary>
        /// Takes a category string and a country string.
        /// </summary>
        Task<TennisPlayerRankingResultDTO> LoadTennisPlayerRankingData(string category, string country);
    }
}
