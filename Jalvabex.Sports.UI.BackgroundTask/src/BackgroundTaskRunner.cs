/*
 * Runs one notification pass. It reads the stored settings, and stops unless notifications are on
 * and, when night-quiet is set, the local hour is outside the quiet window. Otherwise it loads the
 * pending notify models and shows each one as a notification. Any exception from these steps is
 * swallowed, so the pass ends quietly instead of failing the caller.
 */
using System;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.Domain.Services.Notify;
using Jalvabex.Sports.Storage.Common;
using Jalvabex.Sports.Domain.Notify;
using Jalvabex.Sports.Domain.Settings;
using Jalvabex.Sports.Common.UI.Notifications;

namespace Jalvabex.Sports.UI.BackgroundTask
{
    class BackgroundTaskRunner
    {
        public async Task Run()
        {
            try
            {
                // The settings check completes before anything is loaded, so turning notifications
                // off skips the notify service call entirely.
                if (await CheckSetting())
                {
                    await ShowNotification();
                }
            }
            catch (Exception)
            {
            }
        }

        static async Task ShowNotification()
        {
            var service = new NotifyServices();
            var list = await service.LoadNotifyModels();
            var shower = new NotificationShower();
            foreach (var item in list)
            {
                shower.ShowNotification(new NotificationShowModel()
                {
                    Text = item.Text,
                    Param = item.Launch
                });
            }
        }

        async Task<bool> CheckSetting()
        {
            var setting = await StorageProvider.Setting<SettingsConfig>().Get();

            if (setting.IsNotify == false)
            {
                return false;
            }

            if (setting.IsIgnoreNight)
            {
                // The quiet window covers hour 23 and hours 0 through 7, so 07:59 is suppressed
                // while 08:00 passes.
                if (DateTime.Now.Hour >= 23 || DateTime.Now.Hour <= 7)
                {
                    return false;
                }

            }

            return true;

        }

    }
}
