/*
 * Decides whether a start notification is due. It joins the match's date and time text, parses it
 * with DateTime.Parse under the current culture, and accepts only kick-offs from now up to 30
 * minutes ahead.
 */
using Jalvabex.Sports.Domain.Notify;
using System;

namespace Jalvabex.Sports.Domain.Services.Notify.NotifyVerifiers
{
    class StartNotifyVerifier : NotifyVerifier
    {
        public override bool VerifyShouldSend(NotifyModel notifyModel)
        {
            var date = notifyModel.Match.Date;
            var time = notifyModel.Match.Time;
            var dateTimeStr = date + " " + time;
            var dateTime = DateTime.Parse(dateTimeStr);

            if(dateTime >= DateTime.Now)
            {
                // For a match at 20:00, checks run from 19:30 through 20:00 inclusive return true.
                if(dateTime <= DateTime.Now.AddMinutes(30))
                {
                    return true;
                }
            }
            return false;
        }


    }
}
