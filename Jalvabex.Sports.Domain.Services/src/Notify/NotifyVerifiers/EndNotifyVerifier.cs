/*
 * Allows an end notification only when the match has End status and its date plus time falls
 * within the last 24 hours, up to and including now.
 */
using System;
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Notify;

namespace Jalvabex.Sports.Domain.Services.Notify.NotifyVerifiers
{
    internal class EndNotifyVerifier : NotifyVerifier
    {
        public override bool VerifyShouldSend(NotifyModel notifyModel)
        {
            string date = notifyModel.Match.Date;
            string time = notifyModel.Match.Time;
            MatchStatusEnum status = notifyModel.Match.StatusEnum;

            string dateTimeStr = date + " " + time;
            // DateTime.Parse uses the current culture and throws FormatException when Date and
            // Time do not combine into a readable value.
            DateTime dateTime = DateTime.Parse(dateTimeStr);

            if (dateTime <= DateTime.Now)
            {
                if (dateTime > DateTime.Now.AddDays(-1) && status == MatchStatusEnum.End)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
