/*
 * View model for the detail view of a shared match. It holds a SharedMatchInfoViewModel whose
 * CurrentMatch is the subject of every action. It loads and casts team votes, toggles the follow
 * state, and shares the match. Every action reads MatchViewModel.CurrentMatch, so that must be set
 * before any of them is called.
 */
using GalaSoft.MvvmLight;
using System;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.Services;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.UI.Utils;
using Jalvabex.Sports.Domain.Services.Share;
using Jalvabex.Sports.UI.WorkerServices.Share;

namespace Jalvabex.Sports.UI.ViewModels.Match
{
    public class SharedMatchDetailViewModel : BaseViewModel
    {
        private SharedMatchInfoViewModel matchViewModel;
        /// <summary>
        /// The setter raises a change notification so bound views pick up a whole new info view
        /// model.
        /// </summary>
        public SharedMatchInfoViewModel MatchViewModel
        {
            get { return matchViewModel; }
            set
            {
                matchViewModel = value;
                NotifyPropertyChange(() => MatchViewModel);
            }
        }

        private BaseNewsLoader commonNewsLoader;
        public BaseNewsLoader CommonNewsLoader
        {
            get { return commonNewsLoader; }
            set
            {
                commonNewsLoader = value;
                NotifyPropertyChange(() => CommonNewsLoader);
            }
        }

        private BaseNewsLoader videoNewsLoader;
        public BaseNewsLoader VideoNewsLoader
        {
            get { return videoNewsLoader; }
            set
            {
                videoNewsLoader = value;
                NotifyPropertyChange(() => VideoNewsLoader);
            }
        }

        private MatchTeamVoteServices voteServices = new MatchTeamVoteServices(); //投票服务
        private MatchSubscribeViewModel favServices = new MatchSubscribeViewModel();  //关注服务
        public SharedMatchDetailViewModel()
        {
            MatchViewModel = new SharedMatchInfoViewModel();
        }

        public Action CloseAction;
        public async Task LoadVotes()
        {
            // The service returns a pair: Item1 for team one and Item2 for team two, except for
            // NBA as noted below.
            var vote = await voteServices.LoadTeamVote(MatchViewModel.CurrentMatch.Id);
            // NBA votes go out with the teams swapped (VoteTeam), so they are read back swapped.
            var isNba = MatchViewModel.CurrentMatch.LeagueType == "NBA";
            MatchViewModel.CurrentMatch.TeamOneVote = isNba ? vote.Item2 : vote.Item1;
            MatchViewModel.CurrentMatch.TeamTwoVote = isNba ? vote.Item1 : vote.Item2;
            // The total is always recomputed from the two counts rather than taken from the
            // service.
            MatchViewModel.CurrentMatch.TotalVote = MatchViewModel.CurrentMatch.TeamOneVote + MatchViewModel.CurrentMatch.TeamTwoVote;
        }

        //关注或取消关注当前赛事
        public async Task AddOrCancelFav()
        {
            await favServices.AddOrCancel(MatchViewModel.CurrentMatch);
            // The label is read after the await, so it follows the IsSubscribe value that
            // AddOrCancel leaves behind.
            MatchViewModel.AppbarSubscribeLabel = MatchViewModel.CurrentMatch.IsSubscribe ? "取消关注" : "关注";
        }

        //投票
        public async Task VoteTeam(TeamEnum team)
        {
            // The local counts change before the service call. If that call throws, the displayed
            // counts stay raised. For example, counts 10 and 5 with a host vote become 11 and 5,
            // with a total of 16.
            if (team == TeamEnum.host)
                MatchViewModel.CurrentMatch.TeamOneVote += 1;
            else
            {
                MatchViewModel.CurrentMatch.TeamTwoVote += 1;
            }
            MatchViewModel.CurrentMatch.TotalVote = MatchViewModel.CurrentMatch.TeamOneVote + MatchViewModel.CurrentMatch.TeamTwoVote;
            //NBA 的team0 
            if (MatchViewModel.CurrentMatch.LeagueType == "NBA")
            {
                // Any value other than host maps to host here, and host maps to visit.
                team = team == TeamEnum.host ? TeamEnum.visit : TeamEnum.host;
            }
            // team has already been swapped for NBA at this point, so the local count and the sent
            // team refer to opposite sides.
            await voteServices.VoteTeam(MatchViewModel.CurrentMatch.Id, team);
        }

        public void Share()
        {
            var shareHelper = new ShareHelper();
            shareHelper.Share(MatchShareService.CreateMatchShareService(MatchViewModel.CurrentMatch));
        }
    }
}
