/*
 * Loads the common data list for a match, keyed only by the LivecastId of the MatchInfoModel
 * passed to Init.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Services.Match.Data
{
    public class CommonMatchDataProvider : MatchDataProvider
    { 
        public async override Task<List<MatchDataModel>> Load()
        {
            return await service.LoadCommonData(matchInfo.LivecastId);
        }
    }
}
