/*
 * Turns a followed-match list into notification candidates. Each match yields two models, a start
 * one and then an end one, and both share the same match object.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Notify;
using System.Collections.Generic;

namespace Jalvabex.Sports.Domain.Services.Notify
{
    class NotifyModelProvider
    {
        /**
         * 将比赛信息模型关联添加在通知模型里。
         */
        public IList<NotifyModel> GenerateNotifyModel (SubscribeMatchListModel matches)
        {
            IList<NotifyModel> models = new List<NotifyModel>();

            // An empty Matchs list gives an empty result. Two matches give four models, in the
            // order start, end, start, end.
            foreach(MatchInfoModel match in matches.Matchs)
            {
                models.Add(new StartNotifyModel { Match = match });
                models.Add(new EndNotifyModel { Match = match });
            }

            return models;
        }
    }
}
