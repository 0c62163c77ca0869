/*
 * Base for formatters that fill a notify model in place.
 */
using Jalvabex.Sports.Domain.Notify;

namespace Jalvabex.Sports.Domain.Services.Notify.NotifyFormatters
{
    internal abstract class NotifyFormatter
    {
        public abstract void Format(NotifyModel notifyModel);
    }
}
