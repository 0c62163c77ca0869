/*
 * Builds a single-text toast, with the model's Param as its launch argument and its Text as the
 * wrapped body, and shows it at once through a newly created toast notifier.
 */
using System.Net.Http;
using Windows.Data.Xml.Dom;
using Windows.Foundation;
using Windows.UI.Notifications;
using NotificationsExtensions.ToastContent;

namespace Jalvabex.Sports.Common.UI.Notifications
{
    class NotificationToastShower
    {


        public void ShowNotification(NotificationShowModel model)
        {
            IToastNotificationContent toastContent = null;

            IToastText01 toast = ToastContentFactory.CreateToastText01();
            // Launch is the string passed back to the app when the user activates the toast.
            toast.Launch = model.Param;
            toast.TextBodyWrap.Text = model.Text;
            toastContent = toast;


            var notification = toastContent.CreateNotification();
            ToastNotificationManager.CreateToastNotifier().Show(notification);
        }
    }
}
