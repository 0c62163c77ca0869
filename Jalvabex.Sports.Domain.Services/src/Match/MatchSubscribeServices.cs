/*
 * Keeps a locally stored list of subscribed matches and toggles one match in or out of it, then
 * tells the server through the match REST service. Each operation loads the whole list from
 * settings storage, changes it in memory and writes it back whole; entries are matched by Id only.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Server.Services;
using Jalvabex.Sports.Server.Services.Match;
using Jalvabex.Sports.Storage.Common;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class MatchSubscribeServices
    {
        private IMatchRestServices Rest = Ioc<IMatchRestServices>.Create();

        /// <summary>
        /// A match whose Id is already listed is removed and reported as Cancel, otherwise it is
        /// added and reported as Subscribed. The list is saved before the server call, so a failing
        /// call still leaves the local change stored.
        /// </summary>
        public async Task SubscribeAddOrCancelMatch(MatchInfoModel model)
        {
            var subList = await LoadStorageMatch();
            MatchInfoModel find = HasSubscribe(subList, model.Id);
            SubscribeFlagEnum flag;
            if (find == null)
            {
                subList.Matchs.Add(model);
                flag = SubscribeFlagEnum.Subscribed;
            }
            else
            {
                subList.Matchs.Remove(find);
                flag = SubscribeFlagEnum.Cancel;
            }
            await SaveStorageMatch(subList);
            await Rest.AddOrCancelSubscribe(flag, SubscribeTypeEnum.Match, model.LivecastId);
        }

        /// <summary>
        /// 标记matchlist相关部分的订阅为订阅状态
        /// </summary>
        public void SetMatchSubscribeStatus(SubscribeMatchListModel subList, MatchInfoModel model)
        {
            var find = HasSubscribe(subList, model.Id);
            model.IsSubscribe = (find != null);//已经订阅的设置为true
        }

        /// <summary>
        /// 判断是否已经订阅
        /// </summary>
        private MatchInfoModel HasSubscribe(SubscribeMatchListModel subList, string modelId)
        {
            // Returns the first entry with an equal Id, or null when none matches.
            return subList.Matchs.Find(i => i.Id == modelId);
        }

        /// <summary>
        /// 读取本地赛程保存列表
        /// </summary>
        public async Task<SubscribeMatchListModel> LoadStorageMatch()
        {
            var result = await StorageProvider.Setting<SubscribeMatchListModel>().Get();
            // A missing stored setting gives a new empty model instead of null.
            if(result==null)
            {
                result=new SubscribeMatchListModel();
            }
            return result;
        }
        /// <summary>
        /// 保存本地赛程保存列表
        /// </summary>
        public async Task SaveStorageMatch(SubscribeMatchListModel subList)
        {
           await StorageProvider.Setting<SubscribeMatchListModel>().Set(subList);
        }

    }
}
