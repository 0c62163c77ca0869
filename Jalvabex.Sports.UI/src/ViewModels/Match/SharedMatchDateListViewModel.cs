using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match;
using Windows.UI.Xaml.Media.Imaging;

namespace Jalvabex.Sports.UI.ViewModels.Match
{
    public class SharedMatchDateListViewModel : NotifyBaseModel
    {

        #region[DataSource]

        private ObservableCollection<MatchDateModel> matchDateList;

        public ObservableCollection<MatchDateModel> MatchDateList
        {

            get { return matchDateList; }
            set
            {
                matchDateList = value;
                NotifyPropertyChange(() => MatchDateList);
            }
        }

        /// <summary>
        /// Match Date Service
        /// </summary>
        MatchDateServices dateService;

        #endregion

        public SharedMatchDateListViewModel()
        {
            MatchDateList = new ObservableCollection<MatchDateModel>();
            dateService = new MatchDateServices();
        }

        public async Task LoadCurrent()
        {
            if (Loading != null)
            {
                await Loading(this.RefreshMatchDate);
            }
        }

        /// <summary>
        /// The handler receives the loader to run. With no handler attached, nothing loads.
        /// </summary>
        public event Func<Func<Task>, Task> Loading;

        public async void LoadFooter()
        {
            if (Loading != null)
            {
                await Loading(this.LoadMoreMatchDate);
            }

        }

        public async void LoadHeader()
        {
            if (Loading != null)
            {
                await Loading(this.LoadUpMatchDate);

            }
        }

        private async Task Load(string startDate, string endDate, bool isInsert = false)
        {
            List<MatchDateModel> result = await dateService.LoadMatchDate(startDate, endDate);
            if (isInsert)
            {
                // Walks the result backwards and inserts each item at index 0, so the fetched
                // block keeps the service's order and sits ahead of the existing items.
                for (var i = result.Count - 1; i >= 0; i--)
                {
                    if (!HasAlreadyExistDate(result[i].Date))
                        MatchDateList.Insert(0, result[i]);
                }
            }
            else
            {
                for (var i = 0; i < result.Count; i++)
                {
                    if (!HasAlreadyExistDate(result[i].Date))

                        MatchDateList.Add(result[i]);
                }
            }
        }

        /// <summary>
        /// 判断数据源是否重复
        /// </summary>
        public bool HasAlreadyExistDate(string date)
        {

            foreach (var item in MatchDateList)
            {
                // Dates are compared as exact strings, so every date must keep the yyyy-MM-dd
                // format.
                if (item.Date == date)
                {
                    return true;
                }
            }
            return false;
        }

        private string dateBegin = DateTime.Now.ToString("yyyy-MM-dd");

        private async Task RefreshMatchDate()
        {

            // Does not clear the list; dates already present are skipped.
            await Load(DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.AddDays(60d).ToString("yyyy-MM-dd"), false);
        }

        private async Task LoadMoreMatchDate()
        {

            // Requires a non-empty list. The range starts on the last loaded date, so that day
            // comes back again and is dropped by the duplicate check.
            await Load(MatchDateList[MatchDateList.Count - 1].Date, Convert.ToDateTime(MatchDateList[MatchDateList.Count - 1].Date).AddDays(60d).ToString("yyyy-MM-dd"), false);

        }

        private async Task LoadUpMatchDate()
        {

            // Requires a non-empty list. If the first item is day D, this fetches D-60 through
            // D-1, so no day overlaps.
            await Load(Convert.ToDateTime(MatchDateList[0].Date).AddDays(-60d).ToString("yyyy-MM-dd"), Convert.ToDateTime(MatchDateList[0].Date).AddDays(-1).ToString("yyyy-MM-dd"), true);


        }


    }
}
