/*
 * Base for checks deciding whether a notify model's notification is sent.
 */
using Jalvabex.Sports.Domain.Notify;

namespace Jalvabex.Sports.Domain.Services.Notify.NotifyVerifiers
{
    internal abstract class NotifyVerifier
    {
        public abstract bool VerifyShouldSend(NotifyModel notifyModel);
    }
}
