/*
 * Hosts a SharedNewsListControl taken from its template and feeds it from a BaseNewsLoader
 * supplied as DataContext. OnApplyTemplate finds the inner list and connects its LoadMore request
 * to the current Loader. A new loader in the DataContext sets the footer and triggers a refresh.
 * The template must be applied before a loader arrives, because the handler uses newsListCtrl.
 */
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.UI.Views.Match.List;
using Jalvabex.Sports.UI.Views.NewsPage.List;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.Match
{
    public class SharedMatchNewsListControl : Control
    {
        /// <summary>
        /// Set from the DataContext; LoadMore and RefreshData both dereference it, so a loader must
        /// be assigned first.
        /// </summary>
        public BaseNewsLoader  Loader { get; set; }
        public SharedNewsListControl newsListCtrl;

        ControlLifeCycleHelper lifeCycleHelper;
        public SharedMatchNewsListControl()
        {
            lifeCycleHelper = new ControlLifeCycleHelper(this, lifeCycleHelper_DataContextChanged);
        }

        protected override void OnApplyTemplate()
        {
            // Needs a template part named newsListControl of type SharedNewsListControl; without it
            // the next line throws.
            newsListCtrl = this.GetTemplateChild("newsListControl") as SharedNewsListControl;
            newsListCtrl.LoadMore += NewsListCtrl_LoadMore;
        }

        void lifeCycleHelper_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if (args.NewValue is BaseNewsLoader)
            {
                this.Loader = args.NewValue as BaseNewsLoader;
                // MatchVideoNewsLoader hides the inner list's footer; every other loader shows it.
                if (this.Loader is MatchVideoNewsLoader)
                {
                    newsListCtrl.HasFooter = false;
                }
                else
                {
                    newsListCtrl.HasFooter = true;
                }
                newsListCtrl.RefreshData();
            }
        }

        /// <summary>
        /// Each load-more request from the inner list is answered by whichever Loader is current.
        /// </summary>
        async Task<IList<NewsListItem>> NewsListCtrl_LoadMore()
        {
            return await this.Loader.Load();
        }

        async internal void RefreshData()
        {
            // PubTime is reset on the shared Loader before the inner list reloads; the DataContext
            // path calls newsListCtrl.RefreshData directly and skips this reset.
            Loader.PubTime = "0";
            await newsListCtrl.RefreshData();
        }
    }

    /// <summary>
    /// Adds no members; all behavior comes from SharedMatchNewsListControl.
    /// </summary>
    public class MatchNewsListControl : SharedMatchNewsListControl
    {
        public MatchNewsListControl()
        {
        }
    }
}
