/*
 * Declares team calls for multi-team match info, setting, loading and signing a home team, that
 * team's exp and rank, and rosters for football, CBA and NBA. The Resolve attribute names
 * TeamRestServices.
 */
using System.Threading.Tasks;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.Services.Team.Imp;
using Jalvabex.Sports.Server.DTO.Team.TeamMatch;
using Jalvabex.Sports.Server.DTO.Team.HomeTeam;
using Jalvabex.Sports.Server.DTO.Team.HomeTeamExp;
using Jalvabex.Sports.Server.DTO.Team.HomeTeamRank;
using Jalvabex.Sports.Server.DTO.Team.Players.FootballTeamPlayers;
using Jalvabex.Sports.Server.DTO.Team.Players.CBATeamPlayers;
using Jalvabex.Sports.Server.DTO.Team.Players.NBATeamPlayers;

namespace Jalvabex.Sports.Server.Services.Team
{
    [Resolve(typeof(TeamRestServices))]
    public interface ITeamRestServices
    {
        /// <summary>
        /// teamIds arrives as one string.
        /// </summary>
        Task<TeamMatchResultDTO> LoadTeamMatchInfo(string teamIds);

        /// <summary>
        /// SetHomeTeam and SignHomeTeam return plain Tasks, so completion is the only result.
        /// </summary>
        Task SetHomeTeam(string teamId);

        Task<HomeTeamResultDTO> LoadHomeTeam();

        Task<HomeTeamExpResultDTO> LoadHomeTeamExp(string teamId);

        Task<HomeTeamRankResultDTO> LoadHomeTeamRank(string teamId);

        Task SignHomeTeam(string teamId);

        /// <summary>
        /// Rosters are split by league, each with its own DTO.
        /// </summary>
        Task<FootballTeamPlayersResultDTO> LoadFootBallTeamPlayers(string teamId);

        Task<CBATeamPlayerResultDTO> LoadCBATeamPlayers(string teamId);

        Task<NBATeamPlayerResultDTO> LoadNBATeamPlayers(string teamId);
    }
}
