/*
 * Supplies the settings page with the login state, the app's version text and the stored reminder
 * switch. IsLogin is read from UserInfo once, when the view model is created. IsNotify stays false
 * until LoadData fills it.
 */
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Domain.Settings;
using Jalvabex.Sports.Storage.Common;
using System;
using Windows.ApplicationModel;


namespace Jalvabex.Sports.UI.ViewModels.Settings
{
    public class SettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// 是否登陆
        /// </summary>
        private bool isLogin = UserInfo.Instance.IsLogin;

        public bool IsLogin
        {
            get { return isLogin; }
            set
            {
                isLogin = value;
                NotifyPropertyChange(() => IsLogin);
            }
        }

        private PackageVersion appVersion = Package.Current.Id.Version;

        public string AppVertion
        {
            get
            {
               return string.Format("当前版本: {0}.{1}", appVersion.Major, appVersion.Minor); 
            }
        }

        /// <summary>
        /// 提醒设置
        /// </summary>
        private bool isNotify;
        public bool IsNotify
        {
            get { return isNotify; }
            set
            {
                isNotify = value;
                NotifyPropertyChange(() => IsNotify);
            }
        }

        /// <summary>
        /// 加载设置数据
        /// </summary>
        public async void LoadData()
        {
            // Storage is read on every call, and the value is assigned through the property so the
            // page is notified.
            var setting = await StorageProvider.Setting<SettingsConfig>().Get();
            IsNotify = setting.IsNotify;
        }

    }
}
