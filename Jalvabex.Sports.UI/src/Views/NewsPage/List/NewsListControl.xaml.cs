/*
 * A user control that shows a news list, filled from the view model held in its DataContext with
 * batches returned by the host's LoadMore handler. RefreshData clears HotNewsList and then loads
 * one batch. Setting HasFooter to true adds a load-more footer whose action loads further batches
 * the same way. Only InitData assigns newsListViewModel, so RefreshData must run before the footer
 * is used.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.NewsPage.List
{
    public sealed partial class NewsListControl : UserControl
    {
        private SharedNewsListViewModel newsListViewModel;

        public event Func<Task<IList<NewsListItem>>> LoadMore;

        private bool hasFooter = false;

        public bool HasFooter
        {
            get { return hasFooter; }
            set
            {
                // The flag can only be switched on, and only once: setting false or setting true
                // again returns early, so the footer handler is subscribed at most once.
                if (hasFooter || !value) return;
                hasFooter = value;
                SetListFooter();
            }
        }

        public NewsListControl()
        {
            InitializeComponent();
        }

        private void InitData()
        {
            if (newsListViewModel == null)
            {
                // The DataContext is read on the first call only, so a DataContext assigned later
                // is not picked up.
                newsListViewModel = (SharedNewsListViewModel)DataContext;
            }
            newsListViewModel.HotNewsList.Clear();
        }

        private async Task NewsList_FooterAction()
        {
            await LoadNews();
        }

        private async Task LoadNews()
        {
            // With no LoadMore subscriber nothing is loaded, and the list stays as it was.
            if (LoadMore != null)
            {
                IList<NewsListItem> data;
                data = await LoadMore();
                // A null batch throws, while an empty list is passed on to LoadNewsData.
                if (data == null)
                {
                    throw new ArgumentException("数据参数错误");
                }
                newsListViewModel.LoadNewsData(data);
            }
        }

        /// <summary>
        /// Because this is async void, exceptions from LoadNews, such as the null-batch case, do
        /// not reach the caller.
        /// </summary>
        public async void RefreshData()
        {
            InitData();
            await LoadNews();
        }

        private void SetListFooter()
        {
            newsList.LoadMoreFooter = new LoadMoreFooterControl();
            newsList.FooterAction += NewsList_FooterAction;
        }

        private void UnSetListFooter()
        {
            newsList.LoadMoreFooter = null;
            newsList.FooterAction -= NewsList_FooterAction;
        }
    }
}
