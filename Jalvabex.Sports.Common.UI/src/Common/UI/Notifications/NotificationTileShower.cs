/*
 * Puts a message's text on the application's tile, taking it from a NotificationShowModel whose
 * Param the tile code leaves unread.
 */
using NotificationsExtensions.TileContent;
using Windows.UI.Notifications;

namespace Jalvabex.Sports.Common.UI.Notifications
{
    public class NotificationShowModel
    {
        public string Text { get; set; }

        //存储消息参数
        public string Param { get; set; }
    }

    /// <summary>
    /// Shows the message's text on the app's tile.
    /// </summary>
    class NotificationTileShower
    {
        public void ShowNotification(NotificationShowModel model)
        {
            var tile = TileContentFactory.CreateTileSquare150x150Text04();
            tile.TextBodyWrap.Text = model.Text;
            // Each call builds a new notification from the template and sends it through the
            // application's tile updater.
            TileUpdateManager.CreateTileUpdaterForApplication().Update(tile.CreateNotification());
        }
    }

}
