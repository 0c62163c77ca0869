/*
 * Lets the user edit and submit share text produced by a ShareService supplied as DataContext. The
 * text box is filled when the DataContext arrives or when the template is applied, whichever
 * happens second. Share disables the box, checks the trimmed text, and awaits the service. It then
 * goes back on phone or raises HideFlyout elsewhere, and posts a success ShareResultMessage.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.Common.Universal;
using Jalvabex.Sports.Domain.Services.Share;
using Jalvabex.Sports.UI.Messages.Share;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;


namespace Jalvabex.Sports.UI.Views.SettingsPage
{
    /// <summary>
    ///     分享框
    /// </summary>
    public sealed class ShareControl : Control
    {
        private readonly ControlLifeCycleHelper lifeCycleHelper;
        private TextBox textBlockContent;
        private Action hideFlyout;
        private ShareService shareService;


        public ShareControl()
        {
            DefaultStyleKey = typeof (ShareControl);
            lifeCycleHelper = new ControlLifeCycleHelper(this);
            lifeCycleHelper.DataContextChanged +=
                (sender, args) =>
                {
                    // Rebuilds the default share text whenever a new ShareService is assigned as
                    // DataContext; OnApplyTemplate fills it when the template comes later.
                    shareService = DataContext as ShareService;
                    if (shareService != null && textBlockContent != null)
                        textBlockContent.Text = shareService.GenerateShareText();
                };
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The content box is bound only here, so Share needs the template applied first.
            textBlockContent = GetTemplateChild("shareContent") as TextBox;
            if (shareService != null)
                textBlockContent.Text = shareService.GenerateShareText();
        }

        /// <summary>
        /// Both accessors update the backing delegate in a compare-and-swap loop. If another thread
        /// replaced hideFlyout between the read and the swap, CompareExchange returns the newer
        /// value, and the combine or removal is retried against it.
        /// </summary>
        public event Action HideFlyout
        {
            add
            {
                Action handler;
                var prevValue = hideFlyout;

                do
                {
                    handler = prevValue;

                    var updated = (Action) Delegate.Combine(handler, value);

                    prevValue = System.Threading.Interlocked.CompareExchange(ref hideFlyout,
                        updated, handler);
                } while (prevValue != handler);
            }
            remove
            {
                Action handler;
                var prevValue = hideFlyout;
                do
                {
                    handler = prevValue;

                    var updated = (Action) Delegate.Remove(handler, value);

                    prevValue = System.Threading.Interlocked.CompareExchange(ref hideFlyout,
                        updated, handler);
                } while (prevValue != handler);
            }
        }

        /// <summary>
        ///     按钮提交
        /// </summary>
        public async void Share()
        {
            // The box is disabled before the check runs. CheckIfCanCommit re-enables it on
            // rejection, and the finally block re-enables it after a share that completes or
            // fails.
            textBlockContent.IsEnabled = false;
            if (!CheckIfCanCommit())
            {
                return;
            }
            try
            {
                // If DoShare throws, no navigation or message happens. The finally block
                // re-enables the box, and the exception then leaves this async void method.
                await shareService.DoShare(textBlockContent.Text.Trim());
                #region 代码分析器bug

#pragma warning disable 4014

                #endregion

                if (PlatformHelper.IsWindowsPhone)
                {
                    NavigationHelper.GoBack();
                }
                else
                {
                    // Only subscribers are called; with none attached the field is null and
                    // nothing happens.
                    if (hideFlyout != null) hideFlyout();
                }
                Messenger.Default.Send(new ShareResultMessage {IsSuccess = true});
            }
            finally
            {
                textBlockContent.IsEnabled = true;
            }
        }

        private bool CheckIfCanCommit()
        {
            if (textBlockContent.Text.Trim().Length == 0)
            {
                NormalWarning.ShowNegligible("请输入分享内容");
                textBlockContent.IsEnabled = true;
                return false;
            }
            // Both limits use the trimmed length: 140 characters pass and 141 are rejected with a
            // warning. For example, "  hi  " counts as 2.
            if (textBlockContent.Text.Trim().Length > 140)
            {
                NormalWarning.ShowNegligible("不能超过140字");
                textBlockContent.IsEnabled = true;
                return false;
            }
            return true;
        }
    }
}
