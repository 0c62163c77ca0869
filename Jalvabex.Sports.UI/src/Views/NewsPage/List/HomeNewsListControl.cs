using System.Threading.Tasks;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels.List;
using Windows.UI.Xaml;

namespace Jalvabex.Sports.UI.Views.NewsPage.List
{
    /// <summary>
    /// A news list paged by the SharedHomeNewsViewModel given as DataContext (the home news or a
    /// topic): it loads the first page once both the view model and the template are there, and
    /// the next page at the footer.
    /// </summary>
    public class HomeNewsListControl : SharedNewsListControl
    {
        private SharedHomeNewsViewModel source;

        public HomeNewsListControl()
        {
            HasFooter = true;
            DataContextChanged += HomeNewsListControl_DataContextChanged;
        }

        private async void HomeNewsListControl_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            var viewModel = args.NewValue as SharedHomeNewsViewModel;
            if (viewModel == null || viewModel == source)
            {
                return;
            }
            if (source != null)
            {
                LoadMore -= source.LoadData;
            }
            source = viewModel;
            LoadMore += source.LoadData;
            source.Refresh = RefreshData;
            if (newsList != null)
            {
                await RefreshData();
            }
        }

        protected override async void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (source != null)
            {
                await RefreshData();
            }
        }

        public override async Task RefreshData()
        {
            source.InitData();
            await base.RefreshData();
        }
    }
}
