using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.UI.WorkerServices.MatchDataTableStyle;

namespace Jalvabex.Sports.UI.ViewModels.Match
{
    /// <summary>
    /// The ranking tables of an event (league). The event id names the league: "nba", "cba",
    /// "atp"/"wta" (tennis); any other id is a football league.
    /// </summary>
    public class SharedEventDataListViewModel
    {
        public string EventId { get; set; }

        public async Task<List<DataTableWithStyleModel>> Load()
        {
            BaseEventDataTableProvider provider;
            switch ((EventId ?? string.Empty).ToLowerInvariant())
            {
                case "nba":
                    provider = new NBAEventDataTableProvider();
                    break;
                case "cba":
                    provider = new CBAEventDataTableProvider();
                    break;
                case "atp":
                case "wta":
                    provider = new TennisEventDataTableProvider();
                    break;
                default:
                    provider = new FootballEventDataTableProvider();
                    break;
            }
            provider.Init(EventId);
            return await provider.GenerateTablesWithStyle();
        }
    }
}
