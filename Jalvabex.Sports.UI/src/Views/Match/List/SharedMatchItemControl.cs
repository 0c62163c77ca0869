/*
 * Renders one match row in a list and turns taps on it into navigation or a subscription toggle.
 * The match model arrives through DataContextChangedWithLifeCycle and the template parts through
 * OnApplyTemplate. Both call BindData, which does nothing until both are present, so whichever
 * arrives last performs the bind. BindData picks a single-team or two-team layout, downloads the
 * flag images asynchronously, then sets score text and colors by status. Taps on the action grid
 * set a flag that makes the container's tap handler skip opening the detail page once.
 */
namespace Jalvabex.Sports.UI.Views.Match.List
{
    using System;
    using System.Collections.Generic;
    using Windows.Foundation;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Domain.Match;
    using Jalvabex.Sports.Common.UI.Navigation;
    using Detail;
    using Jalvabex.Sports.Domain.Common.CustomEnum;
    using Jalvabex.Sports.UI.ViewModels.Match;
    using Jalvabex.Sports.Server.Common;
    using Jalvabex.Sports.Server.Common.RequestModel;
    using VideoPage;

    public class SharedMatchItemControl : BaseControlWithLifeCycle
    {
        /// <summary>
        /// The model last bound; BindData compares against it after each download to detect that
        /// the row now shows another match.
        /// </summary>
        private MatchInfoModel item;

        /// <summary>
        /// One subscription view model per row, used only by gridButton_Tapped to add or cancel the
        /// subscription of a not-started match.
        /// </summary>
        private MatchSubscribeViewModel subVM = new MatchSubscribeViewModel();
        private Image imgTeamOne;
        private Image imgTeamTwo;
        private Grid MatchItemContainer;
        /// <summary>
        /// Set by gridButton_Tapped before it acts; the next MatchItemControl_Tapped clears it and
        /// returns instead of opening the detail page.
        /// </summary>
        private bool isSelectItem = false;
        private Image imgPlayVedioCtrl;
        private Image imgAddOrCancelFavCtrl;
        private TextBlock TeamOneScore;
        private TextBlock TeamTwoScore;
        private Grid teamTwoInfo;
        private TextBlock matchStatusExtra;
        /// <summary>
        /// Score color for not-started and live matches; finishedColor greys the scores of every
        /// other status.
        /// </summary>
        private Brush normalColor = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 51, 51, 51));
        private Brush finishedColor = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 153, 153, 153));
        private Grid gridButton;
        private Grid gridVS;
        private Grid gridSingle;
        private Image imgSingleTeam;

        public override void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // A null data context is ignored, so the previous item stays bound and its images stay
            // shown.
            if (args.NewValue != null)
            {
                this.item = (MatchInfoModel)args.NewValue;
                this.BindData();
            }
        }

        private void MatchItemControl_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (this.isSelectItem)
            {
                this.isSelectItem = false;
                return;
            }

            // The model is read from the tapped element's own DataContext, not from this.item; a
            // tap on an element without a MatchInfoModel context does nothing.
            var frameworkElement = e.OriginalSource as FrameworkElement;
            var matchInfoModel = frameworkElement.DataContext as MatchInfoModel;
            if (matchInfoModel == null)
            {
                return;
            }

            NavigationHelper.Navigate(typeof(MatchDetailPage), matchInfoModel);
        }

        protected override void OnApplyTemplate()
        {
            this.GetItemControl();
            this.BindData();
        }

        /// <summary>
        /// BindData returns early until both the item and the template parts exist. A flag that
        /// arrives after the item has changed is dropped, since the newer item's own BindData
        /// sets the images.
        /// </summary>
        private async void BindData()
        {
            if (this.item == null || this.gridVS == null)
            {
                return;
            }
            var current = this.item;
            matchStatusExtra.Visibility = Visibility.Visible;
            // A null, empty or whitespace-only second team name, such as "  ", selects the
            // single-team layout, which shows only team one's flag.
            if (item.TeamTwoName == null || string.IsNullOrEmpty(item.TeamTwoName.Trim()))
            {
                gridVS.Visibility = Visibility.Collapsed;

                gridSingle.Visibility = Visibility.Visible;
                var req = new RestRequest() { Url = item.TeamOneflagSmallUrl, IsCache = true };
                var flag = await ClientProvider.DownloadPic(req);
                if (current != this.item)
                {
                    return;
                }
                imgSingleTeam.Source = flag;
            }
            else
            {
                gridVS.Visibility = Visibility.Visible;
                gridSingle.Visibility = Visibility.Collapsed;
                var req = new RestRequest() { Url = item.TeamOneflagSmallUrl, IsCache = true };
                // The two flags download one after the other, and neither image is assigned until
                // both finish, so a slow second download also delays the first flag.
                var flagOne = await ClientProvider.DownloadPic(req);
                var request = new RestRequest() { Url = item.TeamTwoflagSmallUrl, IsCache = true };
                var flagTwo = await ClientProvider.DownloadPic(request);
                if (current != this.item)
                {
                    return;
                }
                imgTeamOne.Source = flagOne;
                imgTeamTwo.Source = flagTwo;
            }

            // If either score text block is missing from the template, the score section is
            // skipped and the extra status line stays visible.
            if (this.TeamOneScore != null && this.TeamTwoScore != null)
            {
                if (this.item.Status == "1")//未開始
                {
                    if (item.TeamTwoName == null || item.TeamTwoName.Trim() == string.Empty)
                    {
                        // A single-team match that has not started returns here, leaving the score
                        // texts and colors unchanged.
                        return;
                    }
                    this.TeamOneScore.Text = "-";
                    this.TeamTwoScore.Text = "-";
                    this.TeamOneScore.Foreground = normalColor;
                    this.TeamTwoScore.Foreground = normalColor;
                }
                else if (this.item.Status == "2")//直播中
                {
                    this.TeamOneScore.Foreground = normalColor;
                    this.TeamTwoScore.Foreground = normalColor;
                }
                else//已结束或取消
                {
                    // Any status other than "1" or "2" ends up here; for example, status "3" with
                    // two teams shows the model's two score strings in finishedColor.
                    if (item.TeamTwoName == null || item.TeamTwoName.Trim() == string.Empty)
                    {
                        this.TeamOneScore.Text = "";
                        this.TeamTwoScore.Text = "";
                    }
                    else
                    {
                        this.TeamOneScore.Text = this.item.TeamOneScore;
                        this.TeamTwoScore.Text = this.item.TeamTwoScore;
                    }
                    this.TeamOneScore.Foreground = finishedColor;
                    this.TeamTwoScore.Foreground = finishedColor;
                    // The extra status line is hidden when blank; each bind starts with it shown.
                    if (item.StatusExtra == null || item.StatusExtra.Trim() == string.Empty)
                    {
                        matchStatusExtra.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        private void GetItemControl()
        {
            if (this.MatchItemContainer == null)
            {
                // Wired only on the first call, so a reapplied template adds no second container
                // tap handler; the width is fixed to the window width at that moment.
                MatchItemContainer = this.GetTemplateChild("MatchItemContainer") as Grid;
                MatchItemContainer.Width = Window.Current.Bounds.Width;
                MatchItemContainer.Tapped += MatchItemControl_Tapped;
            }
            this.imgPlayVedioCtrl = this.GetTemplateChild("imgPlayVedio") as Image;
            this.imgAddOrCancelFavCtrl = this.GetTemplateChild("imgAddOrCancelFav") as Image;
            this.TeamOneScore = this.GetTemplateChild("TeamOneScore") as TextBlock;
            this.TeamTwoScore = this.GetTemplateChild("TeamTwoScore") as TextBlock;
            this.teamTwoInfo = this.GetTemplateChild("teamTwoInfo") as Grid;
            this.matchStatusExtra = this.GetTemplateChild("matchStatusExtra") as TextBlock;
            imgTeamOne = this.GetTemplateChild("imgTeamOne") as Image;
            imgTeamTwo = this.GetTemplateChild("imgTeamTwo") as Image;
            imgSingleTeam = this.GetTemplateChild("imgSingleTeam") as Image;
            gridButton = this.GetTemplateChild("gridButton") as Grid;
            gridVS = this.GetTemplateChild("gridVS") as Grid;
            gridSingle = this.GetTemplateChild("gridSingle") as Grid;
            gridButton.Tapped += gridButton_Tapped;
        }

        private async void gridButton_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var frameworkElement = e.OriginalSource as FrameworkElement;
            var matchInfoModel = frameworkElement.DataContext as MatchInfoModel;
            if (matchInfoModel == null)
            {
                return;
            }
            // A live match with a stream address opens the video page; a live match without one
            // leaves the tap unhandled, so the container may open the detail page.
            if (matchInfoModel.StatusEnum == MatchStatusEnum.Living)
            {
                if (string.IsNullOrEmpty(matchInfoModel.M3u8))
                {
                    return;
                }
                this.isSelectItem = true;
                NavigationHelper.Navigate(typeof(NormalVideoPage), matchInfoModel.M3u8);//第三方直播
                e.Handled = true;//阻止外层控件的Tab属性
                return;
            }
            // Matches that are neither live nor not started fall through unhandled, so the
            // container's tap can open their detail page.
            if (matchInfoModel.StatusEnum != MatchStatusEnum.NotStart)
            {
                return;
            }
            // The flag is set before the await because Handled is only assigned after AddOrCancel
            // completes; if that call yields, the tap has already bubbled, and the flag is what
            // stops the container from navigating.
            this.isSelectItem = true;
            await this.subVM.AddOrCancel(matchInfoModel);
            e.Handled = true;//阻止外层控件的Tab属性
        }
    }
}
