/*
 * Holds the items of a news list in one observable collection that grows as pages arrive.
 * InitDataCollections empties it and sets the page number to 1 before a fresh load. LoadNewsData
 * then appends each batch in order and raises a change notification for HotNewsList. A custom
 * event accessor keeps footer-removal handlers in a private delegate.
 */
using System.Collections.ObjectModel;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.Server.Services.News;
using Jalvabex.Sports.Server.Services.News.Imp;

namespace Jalvabex.Sports.UI.ViewModels.NewsViewModels
{
    public class SharedNewsListViewModel : BaseViewModel
    {
        private Action unSetListFooter;
        public event Action UnSetListFooter
        {
            add
            {
                this.unSetListFooter = (Action)Delegate.Combine(this.unSetListFooter, value);
            }
            remove
            {
                this.unSetListFooter = (Action)Delegate.Remove(this.unSetListFooter, value);
            }
        }
        protected IList<string> hadReadNewsList = new List<string>();
        public int PageIndex { get; set; }
        /// <summary>
        /// The collection is cleared and appended to in place. Replacing it through the setter
        /// swaps the instance that the other methods edit.
        /// </summary>
        private ObservableCollection<NewsListItem> hotNewsList = new ObservableCollection<NewsListItem>();
        public ObservableCollection<NewsListItem> HotNewsList
        {
            get
            {
                return this.hotNewsList;
            }
            set
            {
                this.hotNewsList = value;
                this.NotifyPropertyChange(() => HotNewsList);
            }
        }

       
        public void InitDataCollections()
        {
            this.PageIndex = 1;
            this.hotNewsList.Clear();
            this.NotifyPropertyChange(() => HotNewsList);
        }


        public virtual async void LoadNewsData(IList<NewsListItem> result)
        {
            HandleResultData(result);
        }

        private void HandleResultData(IList<NewsListItem> result)
        {
            // Items are appended in the order given. An empty batch adds nothing but still raises
            // the HotNewsList notification.
            foreach (var newsListItem in result)
            {
                hotNewsList.Add(newsListItem);
            }
            this.NotifyPropertyChange(() => HotNewsList);
        }
    }
}
