/*
 * Supplies the end-of-match pieces: a formatter for the final score text, a verifier for recently
 * ended matches and the saver for sent end notifications. Each call returns a new instance.
 */
using Jalvabex.Sports.Domain.Notify;
using Jalvabex.Sports.Domain.Services.Notify.NotifyFormatters;
using Jalvabex.Sports.Domain.Services.Notify.NotifyVerifiers;

namespace Jalvabex.Sports.Domain.Services.Notify.Factories
{
    internal class EndNotifyFactory : NotifyAbstractFactory
    {
        public override NotifyFormatter CreateFormatter()
        {
            return new EndNotifyFormatter();
        }

        public override NotifyVerifier CreateVerifier()
        {
            return new EndNotifyVerifier();
        }

        public override SentNotifySaver CreateSentSaver()
        {
            return new EndSentNotifySaver();
        }
    }
}
