/*
 * Plays a video in landscape. Arriving saves the current auto-rotation preferences and forces
 * landscape, playback starts after a delay, and leaving restores the saved preferences.
 */
using System.Threading.Tasks;
using Windows.Graphics.Display;
using Windows.UI.Xaml.Navigation;
using System;
using Jalvabex.Sports.Common.UI;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;

namespace Jalvabex.Sports.UI.Views.VideoPage
{
    public sealed partial class NormalVideoPage
    {
        /// <summary>
        /// Holds the rotation preferences in effect before this page forced landscape;
        /// OnNavigatedFrom reads it back.
        /// </summary>
        private DisplayOrientations entryOrientation;

        public NormalVideoPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            entryOrientation = DisplayInformation.AutoRotationPreferences;
            DisplayInformation.AutoRotationPreferences = DisplayOrientations.Landscape;
            // Not awaited, so navigation completes at once and the delay runs in the background.
            PlayAfterDelay(e);
            #region 代码分析器bug
#pragma warning disable 4014
            #endregion
        }

        private async void PlayAfterDelay(NavigationEventArgs e)
        {
            // Playback starts 4 seconds after arrival, unless the page has been left by then; the
            // parameter must be the video URL string.
            await Task.Delay(4000);
            if (Frame.Content != this)
            {
                return;
            }
            // A parameter that isn't a string makes this cast throw, while a null one passes
            // through to Play.
            var videoUrl = (string) e.Parameter;
            picSwiping.Play(videoUrl);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            DisplayInformation.AutoRotationPreferences = entryOrientation;
            base.OnNavigatedFrom(e);
        }
    }
}
