/*
 * Shows a match's data list with a play-video button. The constructor assigns a lifecycle helper
 * wired to this class's private handler. When the new data context is a
 * SharedMatchDetailViewModel, the handler binds that model's current match, shows or collapses the
 * button from the match's ShowPlayVideoBtn flag, and awaits Refresh. Clicking the button navigates
 * to the normal video page.
 */
using Jalvabex.Sports.UI.Views.Match.Data;
using Jalvabex.Sports.UI.ViewModels.Match;
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.UI.Views.Match.Data
{
    public class MatchDataListControl : SharedMatchDataListControl
    {
        private Button btnPlayVideo;
        public MatchDataListControl()
        {
            // Assigns the inherited lifeCycleHelper field so that context changes reach the
            // private handler below.
            this.lifeCycleHelper = new ControlLifeCycleHelper(this, this.DataContextChangedWithLifeCycle);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            btnPlayVideo = base.GetTemplateChild("btnPlayVideo") as Button;
            btnPlayVideo.Click += btnPlayVideo_Click;
        }
        private async void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // Any other context type, including null, is ignored, and the previous binding and
            // button state stay as they were.
            if (args.NewValue is SharedMatchDetailViewModel)
            {
                this.BindDataContext((args.NewValue as SharedMatchDetailViewModel).MatchViewModel.CurrentMatch);
                // This relies on BindDataContext having set currentMatch and on OnApplyTemplate
                // having found btnPlayVideo.
                this.btnPlayVideo.Visibility = this.currentMatch.ShowPlayVideoBtn ? Visibility.Visible : Visibility.Collapsed;
                await this.Refresh();
            }
        }

        void btnPlayVideo_Click(object sender, RoutedEventArgs e)
        {
            // The match's M3u8 value is passed as the navigation parameter to the video page.
            Jalvabex.Sports.Common.UI.Navigation.NavigationHelper.Navigate(typeof(VideoPage.NormalVideoPage), this.currentMatch.M3u8);
        }
    }
}
