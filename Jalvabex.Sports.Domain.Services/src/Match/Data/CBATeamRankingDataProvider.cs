/*
 * Loads CBA team rankings as MatchDataModel entries by overriding EventDataProvider.Load and
 * delegating to the inherited service.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Server;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match.Data
{
    public class CBATeamRankingDataProvider : EventDataProvider
    {
        public override async Task<List<MatchDataModel>> Load()
        {
            // Returns the awaited list as is, without filtering.
            return await service.LoadCBATeamRankingData();
        }
    }
}
