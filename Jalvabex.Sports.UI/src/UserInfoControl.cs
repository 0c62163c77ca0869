/*
 * Shows either the signed-in user's avatar and name or a sign-in prompt inside a templated
 * control. OnApplyTemplate first looks up the four named template parts, then SetUserInfo fills
 * them from the shared UserInfo singleton. Setting IsLogined triggers the same refresh. While
 * signed out, tapping the panel navigates the app's root Frame to LoginPage.
 */
using Windows.UI.Xaml.Controls;
using System;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.UI.Views.SettingsPage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Jalvabex.Sports.UI
{
    /// <summary>
    ///     个人信息
    /// </summary>
    public sealed class UserInfoControl : Control
    {
        //微博其他控件容器
        private StackPanel container;

        //是否登录
        private bool isLogined = UserInfo.Instance.IsLogin;
        private Image userAvatar;
        private TextBlock userName;
        private TextBlock userAssistInfo;

        /// <summary>
        /// Write-only, and each assignment redraws the parts, which exist only after
        /// OnApplyTemplate has looked them up.
        /// </summary>
        public bool IsLogined
        {
            set
            {
                isLogined = value;
                SetUserInfo();
            }
        }

        public UserInfo UserInfoData
        {
            get { return UserInfo.Instance; }
        }

        public UserInfoControl()
        {
            DefaultStyleKey = typeof (UserInfoControl);
        }

        protected override void OnApplyTemplate()
        {
            GetUserInfoControl();
            SetUserInfo();
        }

        /// <summary>
        ///     设置引导登录界面
        /// </summary>
        private async void SetUserInfo()
        {
            if (UserInfoData.IsLogin)
            {
                // Detaching the handler means a tap no longer opens the login page once the user
                // is signed in.
                container.Tapped -= container_Tapped;
                var request = new RestRequest()
                    {
                        Url = UserInfoData.BigPicUrl
                    };
                // The avatar is fetched over the network from BigPicUrl, and the name is shown
                // only after that download finishes.
                userAvatar.Source = await ClientProvider.DownloadPic(request);
                userName.Text = UserInfoData.Name;
                userAssistInfo.Text = "";
            }
            else
            {
                // Removing before adding keeps exactly one handler attached however often the
                // signed-out state is redrawn; removing a handler that isn't attached does
                // nothing.
                container.Tapped -= container_Tapped;
                container.Tapped += container_Tapped;
                userAvatar.Source =
                    new BitmapImage(new Uri("ms-appx:///Assets/Images/Settings/setting_photo.png"));
                userName.Text = "登录微博";
                userAssistInfo.Text = "与全国球迷分享比赛";
            }
        }


        private void container_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            // Navigation needs the window content to be a Frame; anything else raises
            // ArgumentException.
            if (frame == null)
            {
                throw new ArgumentException("获取应用框架失败");
            }
            frame.Navigate(typeof (LoginPage));
            #region 代码分析器bug
#pragma warning disable 4014
            #endregion
        }

        /// <summary>
        /// Each part is looked up only while its field is still null, so a later template pass
        /// keeps the first references. A missing or mistyped part leaves null through the as cast.
        /// </summary>
        private void GetUserInfoControl()
        {
            if (container == null)
            {
                container = GetTemplateChild("LoginPanel") as StackPanel;
            }
            if (userAvatar == null)
            {
                userAvatar = GetTemplateChild("userAvatar") as Image;
            }
            if (userName == null)
            {
                userName = GetTemplateChild("userName") as TextBlock;
            }
            if (userAssistInfo == null)
            {
                userAssistInfo = GetTemplateChild("userAssistInfo") as TextBlock;
            }
        }
    }
}
