/*
 * Init stores the launch argument string in the Launch field of one shared NotificationInstance,
 * and each call overwrites the earlier value, null included.
 */
using Windows.UI.Notifications;
using Windows.UI.Xaml.Media.Animation;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers
{
    class NotificationInitializer
    {
        public void Init(string launchArguments)
        {
            NotificationInstance.Instance.Launch = launchArguments;
        }
    }

    class NotificationInstance
    {
        public string Launch;
        /// <summary>
        /// Created eagerly by the static initializer, so Instance is never null.
        /// </summary>
        static NotificationInstance instance = new NotificationInstance();
        public static NotificationInstance Instance { get { return instance; } }
    }
}
