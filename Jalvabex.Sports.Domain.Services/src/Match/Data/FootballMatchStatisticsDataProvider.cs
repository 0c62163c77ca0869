/*
 * Loads football match statistics by the match's LivecastId and DataFrom, both taken from the
 * MatchInfoModel set earlier through Init.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Services.Match.Data
{
    public class FootballMatchStatisticsDataProvider : MatchDataProvider
    { 
        public async override Task<List<MatchDataModel>> Load()
        {
            return await service.LoadFootballMatchStatistics(matchInfo.LivecastId, matchInfo.DataFrom);
        }
    }
}
