/*
 * Fills an end notification's Text with league, round and teams with the final score, and its
 * Launch with the match serialized to JSON by Json.NET.
 */
using Newtonsoft.Json;
using Jalvabex.Sports.Domain.Notify;

namespace Jalvabex.Sports.Domain.Services.Notify.NotifyFormatters
{
    internal class EndNotifyFormatter : NotifyFormatter
    {
        public override void Format(NotifyModel notifyModel)
        {
            string teamsStr;
            // Without a second team id only the first team's name is shown; otherwise TeamOneName
            // "A", scores 2 and 1 and TeamTwoName "B" give "A 2:1 B".
            if (string.IsNullOrEmpty(notifyModel.Match.TeamTwoId))
            {
                teamsStr = notifyModel.Match.TeamOneName;
            }
            else
            {
                teamsStr = notifyModel.Match.TeamOneName + " " + notifyModel.Match.TeamOneScore + ":" + notifyModel.Match.TeamTwoScore + " " + notifyModel.Match.TeamTwoName;
            }

            notifyModel.Text = notifyModel.Match.LeagueType + notifyModel.Match.Round + " " + teamsStr;
            notifyModel.Launch = JsonConvert.SerializeObject(notifyModel.Match);
        }
    }
}
