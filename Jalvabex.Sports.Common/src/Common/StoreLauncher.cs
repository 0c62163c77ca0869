/*
 * Launches a ms-windows-store navigate URI for the app id; being async void, it cannot be awaited
 * by callers.
 */
using System;
using Windows.System;

namespace Jalvabex.Sports.Common
{
    public class StoreLauncher
    {
        public async void OpenRatingPage()
        {
            var id = "00000000-0000-0000-0000-000000000000";
                var uri = new Uri(string.Format("ms-windows-store:navigate?appid={0}", id));
                await Launcher.LaunchUriAsync(uri);
        }
    }
}
