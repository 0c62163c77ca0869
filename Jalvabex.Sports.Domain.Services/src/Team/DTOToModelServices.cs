/*
 * Turns team DTOs from the server into TeamModel objects. One method handles subscribed teams and
 * reads the sport from a string; the other handles home teams, reads the sport from a number and
 * sets IsHomeTeam.
 */
using Jalvabex.Sports.Domain.Team;
using Jalvabex.Sports.Server.DTO.Match.Live;
using Jalvabex.Sports.Server.DTO.Match.Subscribe;
using Jalvabex.Sports.Server.DTO.Team.HomeTeam;

namespace Jalvabex.Sports.Domain.Services.Team
{
    public class DTOToModelServices
    {


        public static TeamModel SubscribeTeamDTOToModel(SubscribeTeamItemDTO item)
        {
            var team = new TeamModel();
            team.Id = item.TeamId;
            team.Name = item.TeamName;
            team.Logo = item.TeamLogo;
            // Any match type other than "football" or "basketball" leaves TeamType at the value
            // TeamModel starts with.
            if (item.MatchType == "football")
            {
                team.TeamType = Domain.Common.CustomEnum.TeamTypeEnum.Football;
            }
            else if (item.MatchType == "basketball")
            {
                team.TeamType = Domain.Common.CustomEnum.TeamTypeEnum.Basketball;
            }
            return team;
        }

        public static TeamModel HomeTeamDTOToModel(HomeTeamItemDTO dto)
        {
            return new TeamModel()
            {
                Id = dto.Teamid,
                IsHomeTeam = true,
                Logo = dto.Logo,
                Name = dto.TnameCn,
                TeamType = dto.TeamType == 1 ? Domain.Common.CustomEnum.TeamTypeEnum.Football : Domain.Common.CustomEnum.TeamTypeEnum.Basketball
            };
        }
    }
}
