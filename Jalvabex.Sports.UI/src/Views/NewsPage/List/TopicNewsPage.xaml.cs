/*
 * Shows a topic's news list. The page stays cached, so a Back arrival keeps the loaded list, while
 * any other arrival builds a new TopicNewsViewModel from the navigation parameter and makes it the
 * list control's DataContext.
 */
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.UI.ViewModel.NewsPage.List;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.NewsPage.List
{
    /// <summary>
    /// 专题新闻列表：参数是 PageParams（专题的类型与参数）
    /// </summary>
    public sealed partial class TopicNewsPage : Page
    {
        public class PageParams
        {
            public NewsContentType Type { get; set; }

            public string Param { get; set; }
        }

        public TopicNewsPage()
        {
            this.InitializeComponent();
            // Cached so that Back from a page opened here keeps what was loaded; OnNavigatedFrom
            // turns the cache off only on Back.
            this.NavigationCacheMode = NavigationCacheMode.Required;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Back)
            {
                return;
            }
            // A new view model for each forward arrival, rather than an update of the old one, so
            // the list control gets a DataContext change for every topic.
            var vm = new TopicNewsViewModel();
            vm.SetPageParams(e.Parameter);
            newsListCtrl.DataContext = vm;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Back)
            {
                NavigationCacheMode = NavigationCacheMode.Disabled;
            }
            base.OnNavigatedFrom(e);
        }
    }
}
