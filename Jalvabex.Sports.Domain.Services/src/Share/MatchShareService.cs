/*
 * Builds the share text for a match, with wording that depends on the match status.
 * CreateMatchShareService picks the live, upcoming or finished subclass, passes the match to Init
 * and returns the service. Each subclass's GenerateShareText then joins match fields and ends with
 * the suffix from ShareService. Init must run before GenerateShareText, because the subclasses
 * read the stored match.
 */
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Settings;
using System;
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Services.Share
{
    public class MatchShareService:ShareService
    {
        protected MatchInfoModel match;

        public virtual void Init(MatchInfoModel match)
        {
            this.match = match;
        }

        public override string GenerateShareText()
        {
            return base.GenerateShareText();
        }

        /// <summary>
        /// Any status other than Currenting, Future or Past throws NotImplementedException, so the
        /// method never returns null.
        /// </summary>
        public static MatchShareService CreateMatchShareService(MatchInfoModel match)
        {
            MatchShareService shareService=null;
            if (match.StatusEnum==MatchStatusEnum.Currenting)
            {
                shareService = new CurrentMatchShareService();
            }
            else if (match.StatusEnum == MatchStatusEnum.Future)
            {
                shareService = new FutureMatchShareService();
            }
            else if (match.StatusEnum == MatchStatusEnum.Past)
            {
                shareService = new PastMatchShareService();
            }
            else
            {
                throw new NotImplementedException("比赛类型不对");
            }

            shareService.Init(match);

            return shareService;
        }


    }


    /// <summary>
    /// The class is internal, so outside code reaches it only through CreateMatchShareService.
    /// </summary>
    class CurrentMatchShareService : MatchShareService
    {

        public override string GenerateShareText()
        {
            var text = base.GenerateShareText();
            string panText;
            // When there is no second team id, the text shows only the first team's name.
            if (string.IsNullOrEmpty(match.TeamTwoId))
            {
                panText = match.TeamOneName;
            }
            else
            {
                panText = match.TeamOneName + " VS " + match.TeamTwoName;
            }
            // For example, live type TV, league A, round 3 and teams X and Y give 我正在看TV#A3#X VS
            // Y：, then the live URL and the suffix.
            var shareText = "我正在看" + match.LiveTypeText + "#" + match.LeagueType + match.Round + "#" + panText + "：" + match.LiveUrl + text;

            return shareText;
        }
    }

    class FutureMatchShareService : MatchShareService
    {
        public override string GenerateShareText()
        {
            var text = base.GenerateShareText();
            string panText;
            if (string.IsNullOrEmpty(match.TeamTwoId))
            {
                panText = match.TeamOneName;
            }
            else
            {
                panText = match.TeamOneName + " VS " + match.TeamTwoName;
            }
            // Upcoming matches start with the date and time instead of the live-viewing prefix.
            var shareText = match.Date + " " + match.Time + " " + match.LiveTypeText + "#" + match.LeagueType + match.Round + "#" + panText + "：" + match.LiveUrl + text;
            return shareText;
        }
    }

    class PastMatchShareService : MatchShareService
    {
        public override string GenerateShareText()
        {
            var text = base.GenerateShareText();
            string panText;
            if (string.IsNullOrEmpty(match.TeamTwoId))
            {
                panText = match.TeamOneName;
            }
            else
            {
                // Finished matches put the score between the team names, for example X 2-1 Y.
                panText = match.TeamOneName + " " + match.TeamOneScore + "-" + match.TeamTwoScore + " " + match.TeamTwoName;
            }
            // This text leaves out the live type and adds 战报 before the URL.
            var shareText = "#" + match.LeagueType + match.Round + "#" + panText + " 战报：" + match.LiveUrl + text;
            return shareText;
        }
    }

}
