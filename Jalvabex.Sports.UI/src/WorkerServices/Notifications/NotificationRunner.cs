/*
 * Polls the notify service and shows each returned notification. `RunOnce` does a single poll.
 * `RunLoop` repeats it with a pause between polls.
 */
using System;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Services.Notify;
using Jalvabex.Sports.Domain.Notify;
using Jalvabex.Sports.Common;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.Common.UI.Notifications;


namespace Jalvabex.Sports.UI.WorkerServices.Notifications
{
    public class NotificationRunner
    {
        public async Task RunOnce()
        {
            var notifyServices = new NotifyServices();
            var models = await notifyServices.LoadNotifyModels();
            NotificationShower shower = new NotificationShower();
            // A null result from the service throws here and ends this run.
            foreach (NotifyModel model in models)
            {

                // `model.Launch` is passed as `Param` unchanged.
                shower.ShowNotification( new NotificationShowModel()
                    {
                        Text = model.Text,
                        Param = model.Launch
                    }
                );
            }
        }


        public async Task RunLoop()
        {
            // Never returns; a run that fails is skipped and polling goes on.
            while (true)
            {
                try
                {
                    await RunOnce();
                }
                catch (Exception)
                {
                }
                // The pause follows every poll, whether it succeeded or failed, so the first poll
                // runs at once and later ones begin ten seconds after the previous one ends.
                await Task.Delay(new TimeSpan(0, 0, 10));//延迟10s
            }

        }
    }
}
