/*
 * Supplies the start-of-match pieces: a formatter for the upcoming match text, a
 * StartNotifyVerifier and a StartSentNotifySaver. Each call returns a new instance.
 */
using Jalvabex.Sports.Domain.Notify;
using Jalvabex.Sports.Domain.Services.Notify.NotifyFormatters;
using Jalvabex.Sports.Domain.Services.Notify.NotifyVerifiers;

namespace Jalvabex.Sports.Domain.Services.Notify.Factories
{
    internal class StartNotifyFactory : NotifyAbstractFactory
    {
        public override NotifyFormatter CreateFormatter()
        {
            return new StartNotifyFormatter();
        }
        public override NotifyVerifier CreateVerifier()
        {
            return new StartNotifyVerifier();
        }

        public override SentNotifySaver CreateSentSaver()
        {
            return new StartSentNotifySaver();
        }
    }
}
