/*
 * Groups data providers that each load one kind of sports statistics or ranking list by overriding
 * Load and forwarding to a matching call on the inherited service. Match-level providers key the
 * call on the inherited match info's livecast id, and most also pass its DataFrom value.
 * Event-level providers key it on EventId. Each Load awaits the service result and returns that
 * list unchanged.
 */
using System;
using System.Collections.Generic;
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Services.Match.Data
{
    public class BasketballMatchStatisticsDataProvider : MatchDataProvider
    {
        public override async System.Threading.Tasks.Task<List<MatchDataModel>> Load()
        {
            return await service.LoadBasketballMatchStatistics(this.matchInfo.LivecastId, this.matchInfo.DataFrom);
        }
    }

    public class BasketballPlayerStatisticsDataProvider : MatchDataProvider
    {
        public override async System.Threading.Tasks.Task<List<MatchDataModel>> Load()
        {
            return await service.LoadBasketballPlayerStatistics(this.matchInfo.LivecastId, this.matchInfo.DataFrom);
        }
    }

    public class TennisMatchStatisticsDataProvider : MatchDataProvider
    {
        public override async System.Threading.Tasks.Task<List<MatchDataModel>> Load()
        {
            return await service.LoadTennisMatchStatistics(this.matchInfo.LivecastId, this.matchInfo.DataFrom);
        }
    }

    public class BilliardMatchStatisticsDataProvider : MatchDataProvider
    {
        public override async System.Threading.Tasks.Task<List<MatchDataModel>> Load()
        {
            return await service.LoadBilliardMatchStatistics(this.matchInfo.LivecastId, this.matchInfo.DataFrom);
        }
    }

    public class OtherMatchStatisticsDataProvider : MatchDataProvider
    {
        public override async System.Threading.Tasks.Task<List<MatchDataModel>> Load()
        {
            // Unlike the other match providers, this one passes only the livecast id, so DataFrom
            // on the match info has no effect on what it loads.
            return await service.LoadOtherMatchStatistics(this.matchInfo.LivecastId);
        }
    }

    public class FootballTeamRankingDataProvider : EventDataProvider
    {
        public override async System.Threading.Tasks.Task<List<MatchDataModel>> Load()
        {
            return await service.LoadFootballTeamRankingData(this.EventId);
        }
    }

    public class FootballPlayerRankingDataProvider : EventDataProvider
    {
        public override async System.Threading.Tasks.Task<List<MatchDataModel>> Load()
        {
            return await service.LoadFootballPlayerRankingData(this.EventId);
        }
    }

    public class NBATeamRankingDataProvider : EventDataProvider
    {
        public override async System.Threading.Tasks.Task<List<MatchDataModel>> Load()
        {
            // No event id is passed, so the request does not depend on EventId and every instance
            // makes the same service call.
            return await service.LoadNBATeamRankingData();
        }
    }
}
