/*
 * Fetches a football match's timeline entries by its LivecastId and refills the same bound
 * collection with them, so bindings keep the instance and only see its contents change.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match.Data;

namespace Jalvabex.Sports.UI.ViewModels.Match
{
    /// <summary>
    /// The timeline (goals, cards, substitutions) of a football match.
    /// </summary>
    public class MatchDataFootballTimelineViewModel
    {
        private MatchDataServices services = new MatchDataServices();

        public ObservableCollection<MatchDataFootballTimelineModel> FootballTimelineList { get; private set; } = new ObservableCollection<MatchDataFootballTimelineModel>();

        public async Task LoadFootballTimeLine(MatchInfoModel match)
        {
            var list = await services.LoadFootballTimelineData(match.LivecastId);
            // Cleared only after the fetch completes, so the old entries stay shown while loading.
            FootballTimelineList.Clear();
            foreach (var item in list)
            {
                FootballTimelineList.Add(item);
            }
        }
    }
}
