/*
 * Picks a table provider by sport type, initialises it with the match and returns the styled
 * tables it generates.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.UI.WorkerServices.MatchDataTableStyle;

namespace Jalvabex.Sports.UI.ViewModels.Match
{
    /// <summary>
    /// The data tables of a match, built by the table provider of its sport.
    /// </summary>
    public class SharedMatchDataListViewModel
    {
        /// <summary>
        /// Each call makes a new provider, so calls share no provider state.
        /// </summary>
        public async Task<List<DataTableWithStyleModel>> Load(MatchInfoModel match, MatchDataTypeEnum type)
        {
            BaseMatchDataTableProvider provider;
            switch (type)
            {
                case MatchDataTypeEnum.FOOTBALL:
                    provider = new FootballMatchDataTableProvider();
                    break;
                // NBA and CBA both use the basketball provider.
                case MatchDataTypeEnum.NBA:
                case MatchDataTypeEnum.CBA:
                    provider = new BasketballMatchDataTableProvider();
                    break;
                case MatchDataTypeEnum.TENNIS:
                    provider = new TennisMatchDataTableProvider();
                    break;
                case MatchDataTypeEnum.BILLIARD:
                    provider = new BilliardMatchDataTableProvider();
                    break;
                // Any type not listed above falls back to the generic provider, so an unmatched
                // type still gets tables rather than an error.
                default:
                    provider = new OtherMatchDataTableProvider();
                    break;
            }
            provider.Init(match);
            return await provider.GenerateTablesWithStyle();
        }
    }
}
