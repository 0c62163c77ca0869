/*
 * Records daily team sign-ins for each sport and copies a team's experience, level and rank from a
 * remote service onto the team model. Sign state is a stored record with two lists of yyyy-MM-dd
 * date strings, one for football and one for basketball. A type counts as signed today when the
 * current local date is in its list. Signing in sets the home team, records today's date, reloads
 * experience, then marks the model signed.
 */
using System;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Team;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.Services.Team;
using Jalvabex.Sports.Storage.Common;

namespace Jalvabex.Sports.Domain.Services.Team
{
    public class TeamSignServices
    {
        private ITeamRestServices rest =
            Ioc<ITeamRestServices>.Create();
        public async Task<bool> IsSignTeam(TeamTypeEnum type)
        {
            var signRecord =
                await StorageProvider.Setting<TeamSignRecordModel>().Get();

            // Every type other than Football is checked against the basketball list.
            return type == TeamTypeEnum.Football
                ? signRecord.FootballSignDateList.Contains(DateTime.Now.ToString("yyyy-MM-dd"))
                : signRecord.BasketballSignDateList.Contains(DateTime.Now.ToString("yyyy-MM-dd"));
        }

        private async Task SaveSignRecord(TeamDetailModel team)
        {
            var signRecord =
                await StorageProvider.Setting<TeamSignRecordModel>().Get();

            if (team.Type == TeamTypeEnum.Football)
            {
                // The Contains check keeps each date in a list at most once, so signing twice on
                // one day adds nothing.
                if (!signRecord.FootballSignDateList.Contains(DateTime.Now.ToString("yyyy-MM-dd")))
                {
                    signRecord.FootballSignDateList.Add(DateTime.Now.ToString("yyyy-MM-dd"));
                }
            }
            else
            {
                if (!signRecord.BasketballSignDateList.Contains(DateTime.Now.ToString("yyyy-MM-dd")))
                {
                    signRecord.BasketballSignDateList.Add(DateTime.Now.ToString("yyyy-MM-dd"));
                }
            }
            // The whole record is written back, including the list that was not changed.
            await StorageProvider.Setting<TeamSignRecordModel>().Set(signRecord);
        }

        public async Task LoadExpAndRank(TeamDetailModel team)
        {
            await this.LoadRank(team);
            // Rank is loaded for every team, but experience only for the home team.
            if(team.IsHomeTeam)
                await this.LoadExp(team);
        }
        public async Task SignInHomeTeam(TeamDetailModel team)
        {
            await HomeTeamServices.Instance.SetHomeTeam(team.TeamId);
            await this.SaveSignRecord(team);
            await this.LoadExp(team);
            // This flag is set only after all three awaited steps finish, so an exception in any
            // of them leaves it unchanged.
            team.IsAlreadySign = true;
        }

        public async Task LoadExp(TeamDetailModel team)
        {
            var exp = await this.rest.LoadHomeTeamExp(team.TeamId);
            team.Exp = exp.Data.ExpNum;
            team.Level = exp.Data.Level;
        }
        public async Task LoadRank(TeamDetailModel team)
        {
            var rank = await this.rest.LoadHomeTeamRank(team.TeamId);
            team.Rank = rank.Data.Rank;
            // The sign count comes from the Count field of the rank response.
            team.SignNumber = rank.Data.Count;
        }
    }
}
