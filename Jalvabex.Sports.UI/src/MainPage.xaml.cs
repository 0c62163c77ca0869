/*
 * Hosts the app's home pivot, which holds a hot-match list, a date picker that switches that list
 * to one day's matches, and a news list. A new navigation builds the view models and subscribes to
 * subscription-change messages. Every navigation rewires the pivot's change handler and runs the
 * navigated-to initializer and the notification navigator. The hardware Back key first closes an
 * open date picker, then goes back in the frame. At the root of the frame it takes two presses
 * while the exit notice is showing to leave the app.
 */
using System;
using Windows.Phone.UI.Input;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using GalaSoft.MvvmLight.Messaging;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.UI.Messages.Match;
using Jalvabex.Sports.UI.Views.Match;
using Jalvabex.Sports.UI.ViewModels.Main;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels.List;
using System.Collections.Generic;
using Windows.UI.Xaml.Input;
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.UI.WorkerServices.Initializers;
using Jalvabex.Sports.UI.WorkerServices.Notifications;

namespace Jalvabex.Sports.UI
{
    public sealed partial class MainPage : Page
    {
        /// <summary>
        /// Created on the first exit prompt and reused after that; its Tick handler is attached for
        /// each prompt and detached when the prompt ends.
        /// </summary>
        private DispatcherTimer exitTimer;
        //点击返回按钮，退出应用程序
        private int exitTimesToTick = 2;
        /// <summary>
        /// Pivot indexes that have already been shown once, used to tell a control whether this is
        /// its first activation.
        /// </summary>
        private List<int> visitedPivots = new List<int>();

        public MainPage()
        {
            this.InitializeComponent();
            // Required keeps this page instance cached, so returning by Back reuses the controls
            // and their view models instead of rebuilding them.
            NavigationCacheMode = NavigationCacheMode.Required;

            //添加返回键的处理方法
            Windows.Phone.UI.Input.HardwareButtons.BackPressed += HardwareButtons_BackPressed;

        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Only a fresh navigation builds view models and registers the message handler; Back
            // or Forward returns keep the cached state and avoid a second registration.
            if (e.NavigationMode == NavigationMode.New)
            {
                this.InitMatchCtrl();
                this.InitNewsListCtrl();

                this.RegisterMessage();
            }

           
            this.InitControls(e);

            //MainPage导航后的初始化
            new MainPageNavigatedToInitializer().Init(this);
            new NotificationNavigator().NotificationNavigation();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // The subscription handler stays registered for as long as the cached page lives, so
            // follow changes made on other pages still reach the match list.
            base.OnNavigatedFrom(e);
        }

        private void RegisterMessage()
        {
            Messenger.Default.Register<UpdateSubscribeMatchStatusMessage>(this, m =>
            {
                // When IsMyMatchStatus is set, the changed match is dropped from the list
                // outright; otherwise it stays and only its subscribe flag is updated.
                if (this.hotMatchCtrl.IsMyMatchStatus)
                {
                    this.hotMatchCtrl.VM.RemoveMatch(m.MatchId);
                }
                else
                {
                    this.hotMatchCtrl.VM.UpdateMatchSubscribeStatus(m.MatchId, m.IsSubscribe);
                }
            });
        }

        private async void HardwareButtons_BackPressed(object sender, BackPressedEventArgs e)
        {
            // The picker counts as open only when it is shown and the app bar is hidden, the pair
            // that ShowCalendarAction sets. Closing it consumes the Back press, so the frame does
            // not also go back.
            if (dateSelectCtrl.Visibility == Visibility.Visible && BottomAppBar.Visibility == Visibility.Collapsed)
            {
                dateSelectCtrl.Visibility = Visibility.Collapsed;
                BottomAppBar.Visibility = Visibility.Visible;
                e.Handled = true;
                return;
            }
            var rootFrame = Window.Current.Content as Frame;
            if (rootFrame == null)
                return;

            if (rootFrame.CanGoBack)
            {
                //页面跳转返回
                rootFrame.GoBack();
                e.Handled = true;
            }
            else
            {
                // Marked handled before the exit prompt so the system does not close the app on
                // the first press.
                e.Handled = true;
                HandleExitApp();

            }
        }
        /// <summary>
        /// 执行退出应用,再按一次退出的提示
        /// </summary>
        private void ExitTimerTick(object sender, object e)
        {
            // Example: a prompt starts at 2; the tick at 2 s leaves 1, and the tick at 4 s reaches
            // 0 and ends the prompt. The handler is detached then, so the next prompt attaches
            // exactly one.
            exitTimesToTick--;
            if (exitTimesToTick == 0)
            {
                exitTimesToTick = 2;
                this.exitTimer.Tick -= ExitTimerTick;
                this.exitTimer.Stop();
                ExitNotify.Visibility = Visibility.Collapsed;
            }
        }

        private void HandleExitApp()
        {
            // A first press at the root shows the notice and starts the timer; a press while the
            // notice is still visible exits.
            if (this.ExitNotify.Visibility == Visibility.Collapsed)
            {
                this.ExitNotify.Visibility = Visibility.Visible;

                if (this.exitTimer == null)
                    this.exitTimer = new DispatcherTimer();

                this.exitTimer.Interval = TimeSpan.FromSeconds(2);
                // Attached here for each prompt and removed in ExitTimerTick when the count
                // reaches zero.
                this.exitTimer.Tick += ExitTimerTick;
                this.exitTimer.Start();
            }
            else
                Application.Current.Exit();

        }
        private void InitMatchCtrl()
        {
            this.hotMatchCtrl.DataContext = new SharedMatchListViewModel() { MatchLoader = new MatchByHotLoader() };

            // Each picked date replaces the list's view model with one that uses a date-based
            // loader, then closes the picker and brings back the app bar.
            dateSelectCtrl.SelectDateAction = async (date) =>
            {
                this.hotMatchCtrl.DataContext = new SharedMatchListViewModel() { MatchLoader = new MatchByDateLoader(date) };
                this.dateSelectCtrl.Visibility = Visibility.Collapsed;
                this.BottomAppBar.Visibility = Visibility.Visible;
            };

            this.hotMatchCtrl.ShowCalendarAction = () =>
            {
                // The app bar is hidden while the picker is open; Back or a pick restores it.
                this.dateSelectCtrl.Visibility = Visibility.Visible;
                this.BottomAppBar.Visibility = Visibility.Collapsed;
            };

        }

        private void InitNewsListCtrl()
        {
            this.newsListControl.DataContext = new HomeNewsViewModel();
        }

        private void InitControls(NavigationEventArgs e)
        {
            this.RaiseMainPageNavigatedTo(e);

            this.RaiseControlChangedTo();
        }

        private void RaiseControlChangedTo()
        {
            // Removing before adding keeps a single subscription, even though this runs on every
            // navigation to the cached page.
            this.pivot.SelectionChanged -= pivot_SelectionChanged;
            this.pivot.SelectionChanged += pivot_SelectionChanged;
        }

        private void RaiseMainPageNavigatedTo(NavigationEventArgs e)
        {
            foreach (var item in this.pivot.Items)
            {
                var pivotItem = item as PivotItem;
                var control = pivotItem.Content as IMainPageControl;
            }
        }

        private void pivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var controlToChange = ((e.AddedItems[0] as PivotItem).Content as IMainPageControl);

            var mode = PivotChangeMode.FirstTime;
            // Example: opening pivot 1 for the first time gives FirstTime and records 1; returning
            // to it later gives NormalSwitch.
            if (this.visitedPivots.Contains(this.pivot.SelectedIndex))
            {
                mode = PivotChangeMode.NormalSwitch;
            }
            else
            {
                this.visitedPivots.Add(this.pivot.SelectedIndex);
            }

            // Pivot items whose content is not an IMainPageControl are switched to without any
            // notification.
            if (controlToChange != null)
            {
                controlToChange.ControlChangedTo(this, mode);
            }
        }
    }
}
