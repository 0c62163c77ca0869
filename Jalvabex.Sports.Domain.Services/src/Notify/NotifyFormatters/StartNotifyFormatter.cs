/*
 * Fills a start notification's Text with match time, live type text, league, round and teams, and
 * its Launch with the match serialized to JSON.
 */
using Newtonsoft.Json;
using Jalvabex.Sports.Domain.Notify;

namespace Jalvabex.Sports.Domain.Services.Notify.NotifyFormatters
{
    internal class StartNotifyFormatter : NotifyFormatter
    {
        public override void Format(NotifyModel notifyModel)
        {
            string teamsStr;
            // Without a second team id only the first team's name is used; otherwise teams "A" and
            // "B" become "A VS B".
            if (string.IsNullOrEmpty(notifyModel.Match.TeamTwoId))
            {
                teamsStr = notifyModel.Match.TeamOneName;
            }
            else
            {
                teamsStr = notifyModel.Match.TeamOneName + " VS " + notifyModel.Match.TeamTwoName;
            }

            notifyModel.Text = notifyModel.Match.Time +" 将 "+ notifyModel.Match.LiveTypeText +" "+ notifyModel.Match.LeagueType + notifyModel.Match.Round + " " + teamsStr;
            notifyModel.Launch = JsonConvert.SerializeObject(notifyModel.Match);
        }
    }
}
