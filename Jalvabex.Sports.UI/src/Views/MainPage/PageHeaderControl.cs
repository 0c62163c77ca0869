/*
 * Templated header control that shows a title, an assist line and the user's avatar. Title, assist
 * text and avatar visibility are kept in fields, so they can be set before the template exists.
 * Each setter, and OnApplyTemplate, pushes them to the template parts once those are found. After
 * the parts are fetched, the control listens for user-info, login and logout messages and reloads
 * the avatar; tapping the avatar opens the settings page.
 */
using GalaSoft.MvvmLight.Messaging;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Domain.Services.Login;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.UI.Messages.Settings;
using Jalvabex.Sports.UI.Views.SettingsPage;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.MainPage
{
    public sealed class PageHeaderControl : Control
    {
        private string pageHeader  = "赛事速递";
        private string headerAssist ="";

        private Grid avatarGrid;
        private Image avatarImage;
        private TextBlock headerText;
        private TextBlock headerAssistText;

        private bool isShowAvatar = false;// 是否显示头像,MainPage 默认为不显示,否则默认是显示的

        public string PageHeader
        {
            get { return pageHeader; }
            set
            {
                // Stored first, so a value set before the template is applied still reaches the
                // text block when OnApplyTemplate runs.
                pageHeader = value;

                this.SetPageHeader();
            }
        }

        private void SetPageHeader()
        {
            // Null until GetControls runs; the stored text is applied then from OnApplyTemplate.
            if (this.headerText != null)
                this.headerText.Text = this.pageHeader;
        }

        public string HeaderAssist
        {
            get { return headerAssist; }
            set
            {
                headerAssist = value;

                this.SetHeaderAssist();
            }
        }
        private void SetHeaderAssist()
        {
            if (this.headerAssistText != null)
                this.headerAssistText.Text = this.headerAssist;
        }

        public bool IsShowAvatar
        {
            get { return isShowAvatar; }
            set
            {
                isShowAvatar = value;
                ShowOrHideAvatar();

            }
        }

        private void ShowOrHideAvatar()
        {
            if (this.avatarGrid != null)
            {
                // Reads the property, so the visibility follows the last stored value.
                this.avatarGrid.Visibility = IsShowAvatar ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public PageHeaderControl()
        {
            // Makes the control pick up the default style keyed by its type, whose template
            // supplies the named parts.
            this.DefaultStyleKey = typeof(PageHeaderControl);
        }

        /// <summary>
        /// The order matters: template parts have to be fetched before the stored title, assist
        /// text and avatar visibility can be pushed to them.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            GetControls();
            SetPageHeader();
            SetHeaderAssist();
            ShowOrHideAvatar();
            // Loads the avatar right away, because the messages registered in GetControls only
            // fire on later login changes.
            CheckAppIsLogin();
        }

        private async void CheckAppIsLogin()
        {
            if (UserInfo.Instance.IsLogin)
            {
                // The small-picture URL is kept in the request so the result can be checked
                // against the user's current URL after the await.
                var restRequest = new RestRequest();
                restRequest.Url = UserInfo.Instance.SmallPicUrl;
                // A download that ends after a logout or a change of user is dropped.
                var source = await ClientProvider.DownloadPic(restRequest);
                if (UserInfo.Instance.IsLogin && UserInfo.Instance.SmallPicUrl == restRequest.Url)
                {
                    avatarImage.Source = source;
                }
            }
            else
            {
                // Logged-out users get the bundled default avatar with no download.
                avatarImage.Source = new BitmapImage(new Uri("ms-appx:///Assets/Images/avatardefault.png", UriKind.Absolute));
            }
        }

        private void GetControls()
        {

            // Each part is looked up once and kept. The avatar grid and image are required and
            // throw when missing, while the two text blocks may be absent because their setters
            // skip null.
            if (this.avatarGrid == null)
            {
                this.avatarGrid = this.GetTemplateChild("AvatarGrid") as Grid;
                if (this.avatarGrid != null)
                {
                    this.avatarGrid.Tapped += avatarGrid_Tapped;
                }
                else
                {
                    throw new ArgumentException("获取顶部控件失败");
                }

            }
            if (this.avatarImage == null)
            {
                this.avatarImage = this.GetTemplateChild("AvatarImage") as Image;
                if (this.avatarImage != null)
                {
                    // The grid and the image route taps to the same handler, so tapping either one
                    // opens settings.
                    this.avatarImage.Tapped += avatarGrid_Tapped;
                }
                else
                {
                    throw new ArgumentException("获取顶部控件失败");
                }
            }


            if (this.headerText == null)
            {
                this.headerText = this.GetTemplateChild("headerText") as TextBlock;
            }
            if (this.headerAssistText == null)
            {
                this.headerAssistText = this.GetTemplateChild("headerAssistText") as TextBlock;
            }

            // Registering here happens on every template application, so the earlier handlers are
            // dropped first.
            Messenger.Default.Unregister(this);
            // Any of these three messages re-runs the avatar check, so the picture follows login,
            // logout and refreshed user info.
            Messenger.Default.Register<GotUserInfoSuccessMessage>(this, m =>
        {
            CheckAppIsLogin();
        });
            Messenger.Default.Register<LoginSuccessMessage>(this, m =>
            {
                CheckAppIsLogin();
            });
            Messenger.Default.Register<LogoutSuccessMessage>(this, m =>
            {
                CheckAppIsLogin();
            });
        }

        private void avatarGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Navigation goes through the window's root frame; if the window content is not a
            // Frame, the tap throws instead of being ignored.
            var rootFrame = Window.Current.Content as Frame;
            if (rootFrame == null)
            {
                throw new ArgumentException("获取应用框架失败");
            }
            rootFrame.Navigate(typeof(SettingsPage.SettingsPage));
        }
    }
}
