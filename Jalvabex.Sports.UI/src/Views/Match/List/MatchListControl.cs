/*
 * Match list that switches between a hot-match view and a subscribed-match view by swapping the
 * view model's MatchLoader and refreshing. The lifecycle helper reports DataContext changes; when
 * a SharedMatchListViewModel arrives, the base lifecycle handling runs first and the list is then
 * scrolled or left alone depending on the loader. IMainPageControl.ControlChangedTo rebuilds the
 * page's bottom bar, whose toggle button calls ChangeToMyMatch or ChangeToHot. IsMyMatchStatus is
 * shared state: SetAppBar reads it to choose the toggle's starting label, and the two switch
 * methods set it only after their refresh finishes.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.UI.ViewModels.Main;
using Jalvabex.Sports.Common.UI.Controls;
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Jalvabex.Sports.UI.Views.NewsPage.Detail;
using Jalvabex.Sports.UI.ViewModels;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.UI.Views.SettingsPage;
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.UI.Views.MatchEvent;

namespace Jalvabex.Sports.UI.Views.Match.List
{
    public class MatchListControl : SharedMatchListControl, IMainPageControl
    {
        /// <summary>
        /// Keeps the helper alive; it routes DataContext changes to
        /// lifeCycleHelper_DataContextChanged.
        /// </summary>
        public ControlLifeCycleHelper lifeCycleHelper;
        /// <summary>
        /// Read only by SetAppBar; true means the subscribed list is showing.
        /// </summary>
        public bool IsMyMatchStatus = false;
        /// <summary>
        /// Replaced on every SetAppBar call; ChangeToMyMatch and ChangeToHot dereference it, so
        /// SetAppBar must have run before either is called.
        /// </summary>
        AppBarButton selectMatchBtn;

        public MatchListControl()
        {

            lifeCycleHelper = new ControlLifeCycleHelper(this, lifeCycleHelper_DataContextChanged);
        }
        /// <summary>
        /// Any DataContext that is not a SharedMatchListViewModel is ignored.
        /// </summary>
        async void lifeCycleHelper_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if (args.NewValue is SharedMatchListViewModel)
            {
                await DataContextChangedWithLifeCycle(sender,args);
                // The loader check happens after the awaited base handling, so it sees the loader
                // in effect once that handling finishes; the subscribed list skips
                // ScrollIntoModel.
                if (this.VM.MatchLoader is MatchBySubscribeLoader)
                {
                    this.listView.WontScrollIntoView();
                }else{
                    ScrollIntoModel();
                }
            }
        }
        public void ChangeToLoaderMatchStatus()
        {
        }


        /// <summary>
        /// Replaces mainPage's bottom bar with this control's bar; mode is not used.
        /// </summary>
        public async void ControlChangedTo(Page mainPage, PivotChangeMode mode)
        {
            SetAppBar(mainPage);
        }


        /// <summary>
        /// Builds a new CommandBar each time the control becomes current, so button state is
        /// rebuilt and selectMatchBtn is replaced; the toggle starts on the label of the list not
        /// shown.
        /// </summary>
        public void SetAppBar(Page mainPage)
        {
            var commandBar = new CommandBar();

            selectMatchBtn = new AppBarButton {
                Icon = new BitmapIcon
                {
                    UriSource = new Uri(IsMyMatchStatus ? "ms-appx:///Assets/Images/AppBar/home_hot_icon.png" : "ms-appx:///Assets/Images/AppBar/home_cup_icon.png")
                },
                Label = IsMyMatchStatus ? "热门比赛" : "我的比赛",
            };
            // Dispatches on the label text, not on IsMyMatchStatus, so these strings must match
            // exactly those assigned in ChangeToMyMatch and ChangeToHot.
            selectMatchBtn.Click += (s, e) => { 
                if(selectMatchBtn.Label=="我的比赛")
                {                   
                    ChangeToMyMatch();
                }else{
                    ChangeToHot();
                }                            
            };

            var eventsBtn = new AppBarButton {
                Icon = new BitmapIcon
                {
                    UriSource = new Uri("ms-appx:///Assets/Images/AppBar/home_all_icon.png")
                },
                Label = "赛事",
            };
            eventsBtn.Click += (s, e) => { NavigationHelper.Navigate(typeof(EventListPage)); };

            var refreshBtn = new AppBarButton {
                Icon = new BitmapIcon
                {
                    UriSource = new Uri("ms-appx:///Assets/Images/AppBar/home_refresh_icon.png")
                },
                Label = "刷新",
            };
            refreshBtn.Click += async  (s, e) => { await Refresh(); };


            // Has no icon and goes into SecondaryCommands, the bar's overflow menu.
            var settingBtn = new AppBarButton
            {
                Label = "个人中心"
            };
       
            settingBtn.Click += (s, e) => { NavigationHelper.Navigate(typeof(SettingsPage.SettingsPage)); };

            commandBar.PrimaryCommands.Add(selectMatchBtn);
            commandBar.PrimaryCommands.Add(eventsBtn);
            commandBar.PrimaryCommands.Add(refreshBtn);
         
            commandBar.SecondaryCommands.Add(settingBtn);

  
            // Assigning the bar discards whatever bar the page had before.
            mainPage.BottomAppBar = commandBar;
      

        }

        /// <summary>
        /// Clears allowLoadMore before swapping in the subscribed loader; ChangeToHot sets it back
        /// to true.
        /// </summary>
        public async void ChangeToMyMatch()
        {
            allowLoadMore = false;
            selectMatchBtn.Label = "热门比赛";
            selectMatchBtn.Icon = new BitmapIcon
            {
                UriSource = new Uri("ms-appx:///Assets/Images/AppBar/home_hot_icon.png")
            };

            // A fresh loader instance is created on each switch.
            this.VM.MatchLoader = new MatchBySubscribeLoader();
            await Refresh();
            // Set only after Refresh completes, so a SetAppBar call made during the refresh still
            // uses the previous mode's label.
            IsMyMatchStatus = true;
        }

        public async void ChangeToHot()
        {
            allowLoadMore = true;
            this.VM.MatchLoader = new MatchByHotLoader();

            selectMatchBtn.Label = "我的比赛";
            selectMatchBtn.Icon = new BitmapIcon
            {
                UriSource = new Uri("ms-appx:///Assets/Images/AppBar/home_cup_icon.png")
            };
            await Refresh();
            // Scrolls after the hot list reloads, matching the DataContext handler, which scrolls
            // only when the loader is not the subscribed one.
            ScrollIntoModel();
            IsMyMatchStatus = false;
        }
    }
}
