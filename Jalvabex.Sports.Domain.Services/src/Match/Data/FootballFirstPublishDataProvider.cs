/*
 * Loads football first-publish data using the match's LivecastId, DataFrom and both team ids. All
 * of these are read from the MatchInfoModel set by Init, so Init must come first.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Jalvabex.Sports.Domain.Match;

namespace Jalvabex.Sports.Domain.Services.Match.Data
{
    public class FootballFirstPublishDataProvider : MatchDataProvider
    { 
        public async override Task<List<MatchDataModel>> Load()
        {
            return await service.LoadFootballFirstPublish(matchInfo.LivecastId, matchInfo.DataFrom, matchInfo.TeamOneId, matchInfo.TeamTwoId);
        }
    }
}
