/*
 * Shows one notification model as a tile update and then as a toast, creating a new shower for
 * each call.
 */
using Jalvabex.Sports.Common.UI.Notifications;

namespace Jalvabex.Sports.Common.UI.Navigation
{

    public class NotificationShower
    {

        public void ShowNotification(NotificationShowModel model)
        {
            new NotificationTileShower().ShowNotification(model);
            new NotificationToastShower().ShowNotification(model);
        }
    }
}
