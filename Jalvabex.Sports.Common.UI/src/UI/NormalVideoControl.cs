/*
 * Templated video player that wraps a MediaElement taken from the "mediaPlayer" template part,
 * with the built-in transport controls switched on. OnApplyTemplate subscribes handlers to the
 * player's playback, buffering, seek and volume events. Play(url) sets the source and starts
 * playback. Two private handlers toggle pause and play from a button and seek from a slider value
 * read as a percentage. The isPlaying flag tracks which action the toggle takes next.
 */
using System;
using System.Threading;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
namespace Jalvabex.Sports.UI
{
    public sealed class NormalVideoControl : Control
    {
        /// <summary>
        /// Null until OnApplyTemplate has run, so any caller that touches it or calls Play earlier
        /// gets a null reference.
        /// </summary>
        public MediaElement mp;
        private Timer timer;
        private object timerObject = new object();
        /// <summary>
        /// Starts true, so the toggle treats playback as running and its first click pauses.
        /// </summary>
        private bool isPlaying = true;
        private bool isFullScreen;

        public NormalVideoControl()
        {
            DefaultStyleKey = typeof(NormalVideoControl);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            mp = this.GetTemplateChild("mediaPlayer") as MediaElement;
            mp.AreTransportControlsEnabled = true;
            mp.BufferingProgressChanged += mp_BufferingProgressChanged;
            mp.CurrentStateChanged += mp_CurrentStateChanged;
            mp.DownloadProgressChanged += mp_DownloadProgressChanged;
            mp.MarkerReached += mp_MarkerReached;
            mp.MediaEnded += mp_MediaEnded;
            mp.MediaFailed += mp_MediaFailed;
            mp.MediaOpened += mp_MediaOpened;
            mp.RateChanged += mp_RateChanged;
            mp.SeekCompleted += mp_SeekCompleted;
            mp.VolumeChanged += mp_VolumeChanged;
        }

        void mp_RateChanged(object sender, Windows.UI.Xaml.Media.RateChangedRoutedEventArgs e)
        {

        }

        void mp_MediaOpened(object sender, RoutedEventArgs e)
        {

        }

        void mp_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }

        void mp_MediaEnded(object sender, RoutedEventArgs e)
        {
            
        }

        void mp_MarkerReached(object sender, Windows.UI.Xaml.Media.TimelineMarkerRoutedEventArgs e)
        {

        }

       
        void mp_DownloadProgressChanged(object sender, RoutedEventArgs e)
        {
           
        }

        void mp_CurrentStateChanged(object sender, RoutedEventArgs e)
        {
           
        }
        void mp_SeekCompleted(object sender, RoutedEventArgs e)
        {
            
        }

        void mp_VolumeChanged(object sender, RoutedEventArgs e)
        {
           
        }

        void mp_BufferingProgressChanged(object sender, RoutedEventArgs e)
        {
           
        }

        /// <summary>
        /// Pauses or resumes, relabels the clicked button with the action its next click will take,
        /// then inverts isPlaying.
        /// </summary>
        private void pauseButton_Click(object sender, RoutedEventArgs e)
        {
            if (isPlaying)
            {
                mp.Pause();
                ((Button)sender).Content = "Play";
            }
            else
            {
                mp.Play();
                ((Button)sender).Content = "Pause";
            }
            isPlaying = !isPlaying;
        }

        private void progressBar_ValueChanged(object sender, Windows.UI.Xaml.Controls.Primitives.RangeBaseValueChangedEventArgs e)
        {
            // Reads the slider value as a percentage of the duration: for a 200-second video and a
            // value of 25, ticks = 200 s * 25 / 100, which gives a position of 50 seconds.
            mp.Position = new TimeSpan((long)(mp.NaturalDuration.TimeSpan.Ticks * e.NewValue / 100));
        }


        /// <summary>
        /// A relative URL is taken from the app package (ms-appx:///), since the media source needs
        /// an absolute Uri. Play is called right after the source is set, before the media opens.
        /// </summary>
        public void Play(string url)
        {
            mp.Source = new Uri(new Uri("ms-appx:///"), url);
            mp.Play();
        }

        public event Action<bool> OnFullScreen;
    }
}
