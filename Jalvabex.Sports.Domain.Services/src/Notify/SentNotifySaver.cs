/*
 * Contract for recording that a notification was sent and for asking whether it already was.
 */
using Jalvabex.Sports.Domain.Notify;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Notify
{
    abstract class SentNotifySaver
    {
        public abstract Task SentSave(NotifyModel notifyModel);

        public abstract Task<bool> CheckIsSent(NotifyModel notifyModel);
    }
}
