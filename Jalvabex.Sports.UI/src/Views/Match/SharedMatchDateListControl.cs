/*
 * Shows a refreshable list of match dates and passes a tapped date to the host through
 * SelectDateAction. The control creates its own view model on first template application, and the
 * view model's Loading work is wrapped by the list's loading display. Pulling the header or footer
 * asks the view model for more dates.
 */
using Jalvabex.Sports.Domain;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services;
using Jalvabex.Sports.UI.ViewModels.Match;
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;

namespace Jalvabex.Sports.UI.Views.Match
{
    public class SharedMatchDateListControl:BaseControlWithLifeCycle
    {
        protected RefreshBox listView;

        SharedMatchDateListViewModel vm;

        public Func<string, Task> SelectDateAction { set; get; }

        protected override void OnApplyTemplate()
        {
            listView = this.GetTemplateChild("listView") as RefreshBox;
            listView.Tapped += listView_Tapped;
            
            listView.FooterAction += listView_FooterAction;
            listView.HeaderAction += listView_HeaderAction;

            // Creating the view model only when absent keeps its data and Loading subscription if
            // the template is applied again.
            if (vm == null)
            {
                vm = new SharedMatchDateListViewModel();
                vm.Loading += vm_Loading;
                DataContext = vm;
            }

        }

        private async Task vm_Loading(Func<Task> arg)
        {
            await listView.Loading(arg);
        }

        public override async void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // Setting DataContext above raises this, so the current dates load once the view model
            // is in place.
            if (args.NewValue is SharedMatchDateListViewModel)
            {
                await this.vm.LoadCurrent();
            }
        }

        void listView_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var date = (e.OriginalSource as FrameworkElement).DataContext as MatchDateModel;
            if (date == null)
            {
                return;
            }
            // Dates without matches are ignored; a TotalCount of "0" selects nothing.
            if (Convert.ToInt32(date.TotalCount) > 0)
            {
                SelectDateAction(date.Date);
            }
        }

        async private Task listView_HeaderAction()
        {
            this.vm.LoadHeader();
        }

        async private Task listView_FooterAction()
        {
            this.vm.LoadFooter();
        }
    }

    public class MatchDateListControl : SharedMatchDateListControl
    {

    }
}
