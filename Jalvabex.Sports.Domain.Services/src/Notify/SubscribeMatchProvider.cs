/*
 * Fetches the followed matches by calling MatchServices.LoadMatchBySubscribe with
 * HotMatchLoadDirect.GetNext and two null arguments. It wraps the returned list, unchanged, in a
 * SubscribeMatchListModel for the notification pipeline.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.Server.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Notify
{
    public class SubscribeMatchProvider
    {
        public async Task<SubscribeMatchListModel> GetFollowMatches()
        {
            MatchServices sourceService = new MatchServices();
            List<MatchInfoModel> matches = await sourceService.LoadMatchBySubscribe(HotMatchLoadDirect.GetNext, null, null);
            SubscribeMatchListModel model = new SubscribeMatchListModel
            {
                Matchs = matches
            };
            return model;
        }

    }
}
