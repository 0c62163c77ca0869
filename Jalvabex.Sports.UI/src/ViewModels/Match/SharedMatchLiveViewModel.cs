using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.Domain.Settings;
using Jalvabex.Sports.Storage.Common;
using Jalvabex.Sports.UI.Utils;
using Jalvabex.Sports.UI.Views.Common;
using Windows.UI.Xaml;

namespace Jalvabex.Sports.UI.ViewModels.Match
{
    /// <summary>
    /// Live commentary of a match, newest first: the newest page, then older pages at the footer.
    /// With picture live auto refresh on (settings), the newest page is loaded again every 30
    /// seconds until DisposeVm.
    /// </summary>
    public class SharedMatchLiveViewModel : BaseViewModel
    {
        private const int PageSize = 20;

        /// <summary>
        /// The order that asks for the entries before orderid.
        /// </summary>
        private const int OlderOrder = 1;

        private MatchLiveServices services = new MatchLiveServices();

        private DispatcherTimer refreshTimer;

        public MatchInfoModel CurrentMatch { get; set; }

        public ObservableCollection<MatchLiveModel> MatchLiveList { get; private set; } = new ObservableCollection<MatchLiveModel>();

        public async Task LoadCurrent()
        {
            var list = await services.LoadMatchLiveList(CurrentMatch, PageSize, 0);
            MatchLiveList.Clear();
            AddAll(list);
            if (refreshTimer == null && (await StorageProvider.Setting<SettingsConfig>().Get()).IsPicLiveAutoRefresh)
            {
                refreshTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(30) };
                refreshTimer.Tick += async (sender, e) => await LoadCurrent();
                refreshTimer.Start();
            }
        }

        public async Task LoadFooter()
        {
            if (MatchLiveList.Count == 0)
            {
                return;
            }
            AddAll(await services.LoadMatchLiveList(CurrentMatch, PageSize, OlderOrder, MatchLiveList[MatchLiveList.Count - 1].Id));
        }

        private void AddAll(List<MatchLiveModel> list)
        {
            foreach (var item in list)
            {
                MatchLiveList.Add(item);
            }
        }

        /// <summary>
        /// Opens what an entry links to: a news, video or picture story, or its picture. Entries
        /// without a link do nothing.
        /// </summary>
        public void NavigateTo(MatchLiveModel model)
        {
            if (model == null || !model.HasLink)
            {
                return;
            }
            var link = model.Link;
            if (string.IsNullOrEmpty(link.LinkUrl))
            {
                NavigationHelper.Navigate(typeof(PictureViewPage), link.ImgUrl);
                return;
            }
            switch (link.Type)
            {
                case "video":
                    NewsPageNavigationHelper.Navigate(NewsContentType.Video, link.LinkUrl);
                    break;
                case "slide":
                    NewsPageNavigationHelper.Navigate(NewsContentType.Slide, link.LinkUrl);
                    break;
                default:
                    NewsPageNavigationHelper.Navigate(NewsContentType.Normal, link.LinkUrl);
                    break;
            }
        }

        /// <summary>
        /// Stops the auto refresh.
        /// </summary>
        public void DisposeVm()
        {
            if (refreshTimer != null)
            {
                refreshTimer.Stop();
                refreshTimer = null;
            }
        }
    }
}
