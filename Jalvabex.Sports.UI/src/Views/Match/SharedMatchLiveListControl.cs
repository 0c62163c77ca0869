/*
 * Shows the live entries of one match in a RefreshBox list and routes taps to the view model.
 * OnApplyTemplate must run before a MatchInfoModel data context arrives, because the context
 * handler sets the list source on listView and starts the first load. Each new match replaces
 * CurrentMatch and reloads.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.UI.ViewModels.Match;
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.Match
{
    public class SharedMatchLiveListControl : BaseControlWithLifeCycle
    {
        private RefreshBox listView;

        public SharedMatchLiveViewModel Vm = new SharedMatchLiveViewModel();

        public SharedMatchLiveListControl()
        {
            
        }

        public override void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // Contexts of any other type, including null, are ignored and leave the current list
            // in place.
            if (args.NewValue is MatchInfoModel)
            {
                Vm.CurrentMatch = args.NewValue as MatchInfoModel;
                listView.ItemsSource = Vm.MatchLiveList;
                Refresh();
            }
        }

        public async void Refresh()
        {
            await listView.Loading(() => Vm.LoadCurrent());
        }

        protected override void OnApplyTemplate()
        {
            listView = GetTemplateChild("listView") as RefreshBox;
            listView.FooterAction += listView_FooterAction;
            listView.Tapped += listView_Tapped;
        }

        private void listView_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var frameworkElement = e.OriginalSource as FrameworkElement;
            // A tap on an element without a MatchLiveModel context passes null to NavigateTo.
            var matchLiveModel = frameworkElement.DataContext as MatchLiveModel;
            Vm.NavigateTo(matchLiveModel);
        }

        private async Task listView_HeaderAction()
        {
        }

        /// <summary>
        /// Called when the list raises FooterAction; it only awaits Vm.LoadFooter.
        /// </summary>
        private async Task listView_FooterAction()
        {
            await Vm.LoadFooter();
        }
    }
}
