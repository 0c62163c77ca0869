/*
 * Background-task entry point and its registration. Register schedules a repeating time trigger
 * under the class name, and each firing runs one notification pass while holding a deferral.
 */
using System;
using Windows.ApplicationModel.Background;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.Domain.Services.Notify;
using Jalvabex.Sports.Common.UI.Notifications;

namespace Jalvabex.Sports.UI.BackgroundTask
{
    public sealed class NotificationTask : IBackgroundTask
    {
        public async void Run(IBackgroundTaskInstance taskInstance)
        {
            var service = new BackgroundTaskRunner();
            // The deferral keeps the task alive across the await, and Complete tells the system
            // the async work has finished.
            var def = taskInstance.GetDeferral();
            await service.Run();
            def.Complete();
        }

        public void Register()
        {
            RegisterTask(15);
        }

        /// <summary>
        /// Registers once: a task already registered under this name is kept.
        /// </summary>
        private void RegisterTask(uint intervalMinutes)
        {
            foreach (var task in BackgroundTaskRegistration.AllTasks.Values)
            {
                if (task.Name == GetType().Name)
                {
                    return;
                }
            }
            var builder = new BackgroundTaskBuilder();
            builder.Name = GetType().Name;
            // The entry point is the full type name, which lets the system locate this class when
            // the trigger fires.
            builder.TaskEntryPoint = GetType().FullName;

            // Passing false makes the trigger repeat instead of firing once, and 15 minutes is the
            // shortest interval TimeTrigger accepts.
            var trigger = new TimeTrigger(intervalMinutes, false);
            builder.SetTrigger(trigger);

            builder.Register();
        }
    }
}
