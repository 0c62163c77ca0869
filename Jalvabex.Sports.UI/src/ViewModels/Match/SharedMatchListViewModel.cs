/*
 * View model for a list of shared matches grouped by group. It loads future or past matches
 * through an assigned MatchLoader and edits that loader's MatchGroupList in place. MatchLoader is
 * not set by the constructor, so it must be assigned before any method runs.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.Server.Services;


namespace Jalvabex.Sports.UI.ViewModels.Match
{
    public class SharedMatchListViewModel
    {
        MatchServices matchService;

        public SharedMatchListViewModel()
        {
            matchService = new MatchServices();
        }

        //刷新
        public Func<Task> Refresh;

        //关闭弹出框
        public Action DisposeCtrlAction;

        public AbstractMatchListLoader MatchLoader { get; set; }

        public async Task LoadFutureData()
        {
            await LoadData(HotMatchLoadDirect.Future);
        }

        public async Task LoadPassData()
        {
            await LoadData(HotMatchLoadDirect.Pass);
        }

        /// <summary>
        /// Both public loaders share this path and differ only in the direction passed to the
        /// loader.
        /// </summary>
        private async Task LoadData(HotMatchLoadDirect direct)
        {
            await MatchLoader.Load(direct);
        }

        //找到当前显示的比赛
        public MatchInfoModel GetCurrentMatchModel()
        {
           return  matchService.GetCurrentMatchModel(MatchLoader.MatchGroupList);
        }

        /// <summary>
        /// Removes only the first match with this id. If that leaves its group empty, the group is
        /// removed as well. The method returns right away, so the index loops never continue over
        /// the changed lists.
        /// </summary>
        public void RemoveMatch(string matchId)
        {
            for (int i = 0; i < MatchLoader.MatchGroupList.Count; i++)
            {
                if (MatchLoader.MatchGroupList[i].MatchList.Count == 0)
                    continue;
                for (var j = 0; j < MatchLoader.MatchGroupList[i].MatchList.Count; j++)
                {
                    if (matchId != MatchLoader.MatchGroupList[i].MatchList[j].Id)
                        continue;
                    MatchLoader.MatchGroupList[i].MatchList.Remove(MatchLoader.MatchGroupList[i].MatchList[j]);

                    if (MatchLoader.MatchGroupList[i].MatchList.Count == 0)
                        MatchLoader.MatchGroupList.Remove(MatchLoader.MatchGroupList[i]);

                    return;

                }
            }
        }

  

        /// <summary>
        /// Sets the flag on the first match with this id, then stops. An id that is not found
        /// changes nothing.
        /// </summary>
        public void UpdateMatchSubscribeStatus(string matchId, bool isSubscribe)
        {

            foreach (var matchGroupModel in MatchLoader.MatchGroupList)
            {
                foreach (var match in matchGroupModel.MatchList)
                {
                    if (match.Id != matchId)
                        continue;
                    match.IsSubscribe = isSubscribe;
                    return;
                }
            }
        }
        
    }
}
