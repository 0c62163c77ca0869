/*
 * Holds a bindable list of match events: the constructor creates an empty collection and a
 * MatchEventServices instance, and Load fetches events from that service through
 * NormalWarning.DoBusyWork and adds each one to the collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Domain.Match;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Services.Match;

namespace Jalvabex.Sports.UI.ViewModels.Match
{
    /// <summary>
    /// 赛况视图模型
    /// </summary>
    public class SharedEventListViewModel : NotifyBaseModel
    {
        private ObservableCollection<EventModel> matchEventList;
        private MatchEventServices eventService;
        public ObservableCollection<EventModel> MatchEventList
        {
            get { return matchEventList; }
            set
            {
                // Replacing the collection raises a change notification for MatchEventList;
                // additions to it are reported by the ObservableCollection itself.
                matchEventList = value;
                NotifyPropertyChange(() => MatchEventList);
            }
        }
        public SharedEventListViewModel()
        {
            MatchEventList = new ObservableCollection<EventModel>();
            eventService = new MatchEventServices();
        }

        /// <summary>
        /// 加载赛况
        /// </summary>
        public async Task Load()
        {
            var events = await NormalWarning.DoBusyWork(() => { return LoadData(); });
            // Results are appended to the existing collection rather than replacing it, so each
            // call adds them after any events already present.
            foreach (var item in events)
            {
                MatchEventList.Add(item);
            }
        }

        private async Task<List<EventModel>> LoadData()
        {
            return await eventService.LoadEventList();
        }
    }
}
