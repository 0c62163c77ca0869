/*
 * CreateFactory picks a concrete factory from the runtime type of the notify model. That factory
 * then supplies the formatter, verifier and sent-notification saver, so the three come from the
 * same notification kind.
 */
using System;
using Jalvabex.Sports.Domain.Notify;
using Jalvabex.Sports.Domain.Services.Notify.Factories;
using Jalvabex.Sports.Domain.Services.Notify.NotifyFormatters;
using Jalvabex.Sports.Domain.Services.Notify.NotifyVerifiers;

namespace Jalvabex.Sports.Domain.Services.Notify
{
    internal abstract class NotifyAbstractFactory
    {
        public static NotifyAbstractFactory CreateFactory(NotifyModel notifyModel)
        {
            if (notifyModel is StartNotifyModel)
            {
                return new StartNotifyFactory();
            }
            else if (notifyModel is EndNotifyModel)
            {
                return new EndNotifyFactory();
            }
            else
            {
                // Any other model type, including a null model, throws NotImplementedException.
                throw new NotImplementedException();
            }
        }
        public abstract NotifyFormatter CreateFormatter();
        public abstract NotifyVerifier CreateVerifier();
        public abstract SentNotifySaver CreateSentSaver();
    }
}
