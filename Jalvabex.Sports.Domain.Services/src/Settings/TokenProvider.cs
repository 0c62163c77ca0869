/*
 * Gives the device a lasting token: it is read from stored settings, or created as a new GUID and
 * saved on first run, then copied into CustomCache.TOKEN.
 */
using Jalvabex.Sports.Domain.Common;
using Jalvabex.Sports.Domain.Settings;
using Jalvabex.Sports.Storage.Common;
using System;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Settings
{
    public class TokenProvider
    {
        public async Task Init()
        {
            var config = await StorageProvider.Setting<SettingsConfig>().Get();
            if (config.DeviceToken == null)
            {
                config.DeviceToken=Guid.NewGuid().ToString();
                // Saving here makes later runs reuse the same token.
                await StorageProvider.Setting<SettingsConfig>().Set(config);
            }
            CustomCache.TOKEN = config.DeviceToken;
        }
    }
}
