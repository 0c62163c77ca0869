/*
 * Shows one video news item in a templated control: the constructor creates the view model and
 * makes it the DataContext, OnApplyTemplate finds the named template parts and passes NewsUrl on,
 * and a data context change loads the details through the network holder. After loading, the video
 * container appears and GotNewsTitle carries the title. When the view model raises
 * ShowNewsVideoPlayer, the media element is pointed at that video and started.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Jalvabex.Sports.Common.UI.Controls.PlaceHolder;
using Jalvabex.Sports.UI.Utils;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels.Details;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.NewsPage.Detail
{
    public class SharedVideoNewsControl : Control
    {
        public SharedVideoNewsDetailsViewModel vm;
        public string NewsUrl { get; set; }
        protected MediaElement videoPlayControl;
        protected TextBlock newsTitle;
        protected Grid videoContainer;
        protected NetworkHolder networkHolder;

        public event Action<string> GotNewsTitle;
        public event Action<bool> VideoFullScreenStateChanged;

        public SharedVideoNewsControl()
        {
            DefaultStyleKey = typeof(SharedVideoNewsControl);
            SetViewModel();
            lifeCycleHelper = new ControlLifeCycleHelper(this, lifeCycleHelper_DataContextChanged);
        }

        private ControlLifeCycleHelper lifeCycleHelper;

        /// <summary>
        /// Runs the load through the networkHolder template part, which GetControls fills in when
        /// the template is applied.
        /// </summary>
        private async void lifeCycleHelper_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            await networkHolder.Catch(LoadNewsDetail);
        }

        /// <summary>
        /// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            GetControls();
            // NewsUrl is read only here, so a caller must set it before the template is applied,
            // or the view model gets whatever NewsUrl held then.
            vm.NewsUrl = NewsUrl;
        }

        /// <summary>
        /// Each part is looked up only while its field is still null, so a reference already held
        /// is kept.
        /// </summary>
        protected virtual void GetControls()
        {
            if (videoPlayControl == null)
            {
                videoPlayControl = GetTemplateChild("videoPlayControl") as MediaElement;
            }

            if (newsTitle == null)
            {
                newsTitle = GetTemplateChild("newsTitle") as TextBlock;
            }

            if (videoContainer == null)
            {
                videoContainer = GetTemplateChild("videoContainer") as Grid;
                // Stays hidden until InnerLoadNews has loaded the details.
                videoContainer.Visibility = Visibility.Collapsed;
            }

            if (networkHolder == null)
            {
                networkHolder = GetTemplateChild("networkHolder") as NetworkHolder;
            }
        }

        /// <summary>
        /// Runs from the constructor before the template exists; a derived override can assign vm
        /// first so the default view model is not created.
        /// </summary>
        protected virtual void SetViewModel()
        {
            if (vm == null)
            {
                vm = new VideoNewsDetailsViewModel();
                DataContext = vm;
                vm.ShowNewsVideoPlayer += vm_ShowNewsVideoPlayer;
            }
        }

        protected virtual void vm_ShowNewsVideoPlayer(string videoUrl)
        {
            try
            {
                videoPlayControl.Opacity = 1;
                // A malformed address makes the Uri constructor throw a UriFormatException, which
                // is a FormatException, and that lands in the catch below.
                videoPlayControl.Source = new Uri(videoUrl);
                videoPlayControl.MediaFailed += videoPlayControl_MediaFailed;
                PlayVideo();
            }
            catch (Exception e)
            {
                // Every exception from the setup above shows the same warning, and the video is
                // not started.
                NormalWarning.ShowNegligible("视频初始化加载失败，请重试");

                if (e is FormatException)
                {
                    return;
                }
            }
        }

        private void PlayVideo()
        {
            videoPlayControl.Play();
        }


        private void videoPlayControl_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            NormalWarning.ShowNegligible("视频加载失败，请重试");
        }

        /// <summary>
        /// 进入或者退出全屏
        /// </summary>
        /// <param name="videoPlayIsFullWindow"></param>
        protected void RaiseVideoFullScreenStateChanged(bool videoPlayIsFullWindow)
        {
            if (VideoFullScreenStateChanged != null)
            {
                VideoFullScreenStateChanged(videoPlayIsFullWindow);
            }
        }

        public string GetNewsId()
        {
            return vm.GetNewsId();
        }

        public void Share()
        {
            vm.Share();
        }


        private async Task LoadNewsDetail()
        {
            // DoBusyWork wraps the load; showing the container and raising the title event happen
            // only once the view model's load returns.
            await NormalWarning.DoBusyWork(InnerLoadNews);
        }

        private async Task InnerLoadNews()
        {
            await vm.LoadNewsDetails();

            videoContainer.Visibility = Visibility.Visible;

            if (GotNewsTitle != null)
            {
                // Raised only after a completed load, so NewsDetail holds the loaded item here.
                GotNewsTitle.Invoke(vm.NewsDetail.Title);
            }
        }
    }
}
