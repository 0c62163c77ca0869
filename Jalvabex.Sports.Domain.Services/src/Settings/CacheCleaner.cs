/*
 * Clears the image download cache of the shared client provider on request.
 */
using static Jalvabex.Sports.Server.Common.ClientProvider;

namespace Jalvabex.Sports.Domain.Services.Settings
{
    public class CacheCleaner
    {
        public void Clear()
        {
            ImageDownloader.ClearCache();
        }
    }
}
