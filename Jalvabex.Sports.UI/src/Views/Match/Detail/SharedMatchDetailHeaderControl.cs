/*
 * Draws the top of a match detail view: either one team's logo alone or two logos side by side,
 * plus tap targets for voting and for opening a team page. When the data context becomes a match
 * info view model, it is stored in this control's own detail view model. The single or two-team
 * grid is shown depending on whether a second team name exists, and the needed logos are
 * downloaded with caching. Vote taps pass host or visit to the view model. Logo taps build a team
 * model and open the team detail page, for football and basketball matches only. The change
 * handler uses the template parts, so OnApplyTemplate must run before a data context arrives.
 */
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Team;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.Services;
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.Common.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.UI.Views.Team.Detail;

namespace Jalvabex.Sports.UI.Views.Match.Detail
{
    public class SharedMatchDetailHeaderControl : BaseControlWithLifeCycle
    {
        /// <summary>
        /// A fresh instance created here, so votes made from this header go through this view model
        /// rather than one passed in.
        /// </summary>
        protected SharedMatchDetailViewModel vm = new SharedMatchDetailViewModel();

        private Image imgTeamOneLogo;

        private Image imgTeamTwoLogo;

        private Image imgTeamOneSingleLogo;

        private StackPanel imgTeamOneVote;

        private StackPanel imgTeamTwoVote;

        private Grid gridSingle;

        private Grid gridVs;

        public SharedMatchDetailHeaderControl()
        {
        }
        
        /// <summary>
        /// Runs as async void; any data context other than a match info view model is ignored.
        /// </summary>
        public override async void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if (args.NewValue is SharedMatchInfoViewModel)
            {
                this.vm.MatchViewModel = args.NewValue as SharedMatchInfoViewModel;

                // An empty or missing second team name selects the single layout, where only team
                // one's logo is shown.
                if(string.IsNullOrEmpty(this.vm.MatchViewModel.CurrentMatch.TeamTwoName))
                {
                    this.gridSingle.Visibility = Visibility.Visible;

                    this.gridVs.Visibility = Visibility.Collapsed;
                    // The target image is captured before the await, so the downloaded picture
                    // goes to the element that was current when the request started.
                    var tempImg = this.imgTeamOneSingleLogo;
                    var pic = await ClientProvider.DownloadPic(new RestRequest() { Url = this.vm.MatchViewModel.CurrentMatch.TeamOneflagUrl, IsCache = true });
                    tempImg.Source = pic;
                    
                    // Returning here skips the two-logo loading below.
                    return;
                }

                this.gridSingle.Visibility = Visibility.Collapsed;

                this.gridVs.Visibility = Visibility.Visible;

                {
                    // Team two's logo is downloaded first, then team one's; each request is
                    // awaited in turn, so the second starts only after the first completes.
                    var tempImg = this.imgTeamTwoLogo;
                    var pic = await ClientProvider.DownloadPic(new RestRequest() { Url = this.vm.MatchViewModel.CurrentMatch.TeamTwoflagUrl, IsCache = true });
                    tempImg.Source = pic;
                }
                {
                    var tempImg = this.imgTeamOneLogo;
                    var pic = await ClientProvider.DownloadPic(new RestRequest() { Url = this.vm.MatchViewModel.CurrentMatch.TeamOneflagUrl, IsCache = true });
                    tempImg.Source = pic;
                }
            }
        }

        /// <summary>
        /// Template parts are fetched without calling the base method. Vote and logo tap handlers
        /// are attached here, so each template application adds another handler.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // Each part is cast with as and used right away, so every named part must exist in the
            // template.
            this.gridSingle = this.GetTemplateChild("gridSingle") as Grid;

            this.gridVs = this.GetTemplateChild("gridVs") as Grid;

            this.imgTeamOneVote = this.GetTemplateChild("imgTeamOneVote") as StackPanel;

            this.imgTeamOneVote.Tapped += imgTeamOneVote_Tapped;

            this.imgTeamTwoVote = this.GetTemplateChild("imgTeamTwoVote") as StackPanel;
            this.imgTeamTwoVote.Tapped += imgTeamTwoVote_Tapped;
            
            this.imgTeamOneLogo = this.GetTemplateChild("imgTeamOneLogo") as Image;
            this.imgTeamOneLogo.Tapped += imgTeamOneLogo_Tapped;
            this.imgTeamTwoLogo = this.GetTemplateChild("imgTeamTwoLogo") as Image;
            this.imgTeamTwoLogo.Tapped += imgTeamTwoLogo_Tapped;

            // The single-layout logo gets no tap handler, so tapping it opens no team page.
            this.imgTeamOneSingleLogo = this.GetTemplateChild("imgTeamOneSingleLogo") as Image;
        }

        private async void imgTeamTwoVote_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The second team's vote panel votes for the visiting side, while the first team's
            // panel votes for the host.
            await this.vm.VoteTeam(TeamEnum.visit);
        }

        private async void imgTeamOneVote_Tapped(object sender, TappedRoutedEventArgs e)
        {
            await this.vm.VoteTeam(TeamEnum.host);
        }

        private void imgTeamOneLogo_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var info = this.vm.MatchViewModel.CurrentMatch;
            // Only football and basketball matches open a team page; any other discipline makes
            // the tap do nothing.
            if (info.Discipline != "football" && info.Discipline != "basketball")
            {
                return;
            }
            TeamModel model = new TeamModel();
            model.Id = info.TeamOneId;
            model.Logo = info.TeamOneflagUrl;
            model.Name = info.TeamOneName;
            // After the check above, any discipline other than football here is basketball.
            if (info.Discipline == "football")
            {
                model.TeamType = TeamTypeEnum.Football;
            }
            else
            {
                model.TeamType = TeamTypeEnum.Basketball;
            }
            // The team page receives the model built from team one's id, logo URL and name.
            NavigationHelper.Navigate(typeof(TeamDetailPage), model);
        }

        private void imgTeamTwoLogo_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Mirrors the team one handler but reads team two's id, logo URL and name.
            var info = this.vm.MatchViewModel.CurrentMatch;
            if (info.Discipline != "football" && info.Discipline != "basketball")
            {
                return;
            }
            TeamModel model = new TeamModel();
            model.Id = info.TeamTwoId;
            model.Logo = info.TeamTwoflagUrl;
            model.Name = info.TeamTwoName;
            if (info.Discipline == "football")
            {
                model.TeamType = TeamTypeEnum.Football;
            }
            else
            {
                model.TeamType = TeamTypeEnum.Basketball;
            }
            NavigationHelper.Navigate(typeof(TeamDetailPage), model);
        }
    }

    /// <summary>
    /// Adds no members, so it behaves exactly like the shared header.
    /// </summary>
    public class MatchDetailHeaderControl : SharedMatchDetailHeaderControl
    {
        public MatchDetailHeaderControl()
        {
        }
    }
}
