/*
 * Holds the two reminder switches for the settings page and keeps them in step with the stored
 * SettingsConfig. LoadRemindingSettingsData fills the backing fields directly and raises change
 * notifications, so loading does not write anything back. Each property setter instead saves both
 * values through SetRemindingSettingsData. The config is read from storage once and then reused by
 * both methods.
 */
using Jalvabex.Sports.Domain.Settings;
using Jalvabex.Sports.Storage.Common;
using System;
using Windows.ApplicationModel.Background;

namespace Jalvabex.Sports.UI.ViewModels.Settings
{
    /// <summary>
    /// 提醒设置的ViewModel类
    /// </summary>
    public class RemindSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Cached settings object, loaded by whichever method runs first.
        /// </summary>
        private SettingsConfig settingsConfig;

        /// <summary>
        /// 是否提醒
        /// </summary>
        private bool isNotify;
        public bool IsNotify
        {
            get { return isNotify; }
            set
            {
                isNotify = value;

                // A save happens on every assignment, even when the value is unchanged. Because
                // the save is async void, the setter returns before storage is written.
                SetRemindingSettingsData();
                NotifyPropertyChange(() => IsNotify);
            }
        }

        /// <summary>
        /// 是否在晚上忽略新提醒
        /// </summary>
        private bool isIgnoreNight;
        public bool IsIgnoreNight
        {
            get { return isIgnoreNight; }
            set
            {
                isIgnoreNight = value;

                SetRemindingSettingsData();
                NotifyPropertyChange(() => IsIgnoreNight);
            }
        }

        /// <summary>
        /// 读取用户设置数据
        /// </summary>
        public async void LoadRemindingSettingsData()
        {
            //GET USER SETTINGS DATA
            if (settingsConfig == null)
            {
                settingsConfig = await StorageProvider.Setting<SettingsConfig>().Get();
            }

            //SET REMINDING SETTINGS DATA
            isNotify = settingsConfig.IsNotify;
            NotifyPropertyChange(() => IsNotify);
            isIgnoreNight = settingsConfig.IsIgnoreNight;
            NotifyPropertyChange(() => IsIgnoreNight);
        }

        /// <summary>
        /// 保存设置的数据
        /// </summary>
        public async void SetRemindingSettingsData()
        {
            //GET USER SETTINGS DATA
            if (settingsConfig == null)
            {
                settingsConfig = await StorageProvider.Setting<SettingsConfig>().Get();
            }

            //SET REMINDING SETTINGS DATA
            settingsConfig.IsNotify = IsNotify;
            settingsConfig.IsIgnoreNight = IsIgnoreNight;
            await StorageProvider.Setting<SettingsConfig>().Set(settingsConfig);
        }

    }
}
