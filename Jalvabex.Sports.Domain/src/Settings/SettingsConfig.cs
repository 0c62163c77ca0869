/*
 * User settings with defaults. Notifications, ignoring night and picture-live auto refresh all
 * start on, and the push device token starts null. The properties only store values; nothing here
 * applies them.
 */
namespace Jalvabex.Sports.Domain.Settings
{
    public class SettingsConfig
    {
        /// <summary>
        /// These fields are initialized to true, so a new instance starts with each of them on.
        /// </summary>
        private bool isNotify = true;
        /// <summary>
        /// 是否推送通知
        /// </summary>
        public bool IsNotify
        {
            get { return isNotify; }
            set { isNotify = value; }
        }

        private bool isIgnoreNight = true; 
        /// <summary>
        /// 不在夜间自动打开
        /// </summary>
        public bool IsIgnoreNight
        {
            get { return isIgnoreNight; }
            set { isIgnoreNight = value; }
        }

        private bool isPicLiveAutoRefresh = true;
        /// <summary>
        /// 图文直播自动刷新
        /// </summary>
        public bool IsPicLiveAutoRefresh
        {
            get { return isPicLiveAutoRefresh; }
            set { isPicLiveAutoRefresh = value; }
        }

        private string deviceToken;
        /// <summary>
        /// 推送的DeviceToken
        /// </summary>
        public string DeviceToken
        {
            get { return deviceToken; }
            set { deviceToken = value; }
        }
    }
}
