/*
 * Hosts a RefreshBox list whose footer action asks LoadMore subscribers for more items and passes
 * them to SharedNewsListViewModel. InitData must run before any load, since it creates the view
 * model that loads write into. RefreshData runs both steps inside the list's loading wrapper. The
 * footer hook is attached only once the template part exists and HasFooter is true, whichever
 * comes last.
 */
using System;
using System.Collections.Generic;
using Jalvabex.Sports.Domain.News.NewsList;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Controls;
using System.Threading.Tasks;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels;

namespace Jalvabex.Sports.UI.Views.NewsPage.List
{
    public class SharedNewsListControl:Control
    {
        protected SharedNewsListViewModel vm;

        protected RefreshBox newsList;
        /// <summary>
        /// With several subscribers, invoking the event returns only the last handler's list.
        /// </summary>
        public event Func<Task<IList<NewsListItem>>> LoadMore;
        private bool hasFooter = false;
        public bool HasFooter 
        {
            get
            {
                return hasFooter;
            }
            set
            {
                hasFooter = value;
                // Rebinding here covers HasFooter being set after the template was applied;
                // setting it to false leaves an existing handler attached.
                BindLoadMoreAction();
            }
        }

        public SharedNewsListControl()
        {
            this.DefaultStyleKey = typeof(SharedNewsListControl);
        }

        protected override async void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            GetControls();
        }
        protected virtual void GetControls()
        {
            // Parts are fetched only on the first template application.
            if (newsList != null)
            {
                return;
            }
            newsList = GetTemplateChild("newsList") as RefreshBox;
            SetListStyle();
            BindLoadMoreAction();
        }

        private void BindLoadMoreAction()
        {
            if (newsList == null)
            {
                return;
            }
            if(!hasFooter)
            {
                return;
            }
            // Removing before adding keeps a single subscription when this runs from both the
            // setter and GetControls.
            newsList.FooterAction -= listView_FooterAction;
            newsList.FooterAction += listView_FooterAction;
        }

        private async Task listView_FooterAction()
        {
            await LoadNews();
        }

        private void SetListStyle()
        {
        }
        protected virtual async Task LoadNews()
        {
            if (LoadMore != null)
            {
                var itemList = await LoadMore();
                // A null list from the handler throws ArgumentException and never reaches the view
                // model.
                if (itemList == null)
                {
                    throw new ArgumentException("数据参数错误");
                }
                vm.LoadNewsData(itemList);
            }
        }

        public virtual void InitData()
        {
            if (vm == null)
            {
                vm = new SharedNewsListViewModel();
                this.DataContext = vm;
            }
            // Each call replaces the collection with an empty one, so a refresh starts from no
            // items while reusing an existing view model.
            vm.HotNewsList = new ObservableCollection<NewsListItem>();
        }

        public virtual async Task RefreshData()
        {
            await newsList.Loading(async () =>
            {
                InitData();
                await LoadNews();
            });
        }
    }
}
