namespace Jalvabex.Sports.Common.UI.Notifications
{
    public class NotificationShowModel
    {
        public string Text { get; set; }

        //存储消息参数
        public string Param { get; set; }
    }

    /// <summary>
    /// ShowNotification is empty, so the tile step has no effect.
    /// </summary>
    class NotificationTileShower
    {
        public void ShowNotification(NotificationShowModel model)
        {
        }
    }

}
