/*
 * Starts a share, first sending the user through login when needed. It checks the network, stores
 * the share service and the current frame and page, then either opens the share page or navigates
 * to the login page. While login is pending, one handler drops the share if the user comes back to
 * the starting page without logging in. Another handler waits for that page to return after login
 * and then shares.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Domain.Services.Share;
using Jalvabex.Sports.Common.Network;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using Jalvabex.Sports.UI.Views.SettingsPage;
using Jalvabex.Sports.UI.Messages.Share;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.Common.UI;


namespace Jalvabex.Sports.UI.WorkerServices.Share
{
    class ShareHelper
    {
        private ShareService shareService;
        private Frame frame;
        private Page page;


        public void Share(ShareService shareService)
        {
            NetworkHelper.EnsureNetworkAvailable();
            this.shareService = shareService;
            // Kept in fields because the login handlers later compare the frame's content with the
            // starting page's type.
            frame = Window.Current.Content as Frame;
            page = frame.Content as Page;
            if (UserInfo.Instance.IsLogin)
            {
                this.InternalShare();
            }
            else
            {
                UserInfo.Instance.LoginedEvent += this.Logined;
                frame.Navigated += this.Frame_Navigated;
                NavigationHelper.Navigate(typeof(LoginPage));
            }

        }

        /// <summary>
        /// Back on the page that started the share: without a login (the user backed out of the
        /// login page) the pending share is dropped, so a later login does not start it.
        /// </summary>
        private void Frame_Navigated(object sender, NavigationEventArgs e)
        {
            // Other navigations, including the one to the login page itself, are ignored. Only a
            // page of the starting page's type ends the watch.
            if (e.Content == null || e.Content.GetType() != page.GetType())
            {
                return;
            }
            frame.Navigated -= this.Frame_Navigated;
            if (!UserInfo.Instance.IsLogin)
            {
                UserInfo.Instance.LoginedEvent -= this.Logined;
            }
        }

        private async void Logined()
        {
            // Polls up to 10 times at 500 ms (about 5 seconds) for the starting page to return.
            // After the last try it shares anyway.
            for (int i = 0; i < 10; i++)
            {
                if (page.GetType() == frame.Content.GetType())
                {
                    break;
                }

                await Task.Delay(500);
            }
            this.InternalShare();
            // Unsubscribing here makes one login start at most one share.
            UserInfo.Instance.LoginedEvent -= Logined;

        }

        private void InternalShare()
        {
            LoginedShare(shareService);
        }

        private void LoginedShare(ShareService shareService)
        {
            // The handler is registered for the starting page and unregisters after the first
            // result, whether it succeeded or not.
            Messenger.Default.Register<ShareResultMessage>(page, (m) =>
            {
                if (m.IsSuccess)
                {
                    NormalWarning.ShowNegligible("分享成功", page);
                }
                Messenger.Default.Unregister<ShareResultMessage>(page);
            });
            NavigationHelper.Navigate(typeof(SharePage), shareService);
        }
    }
}
