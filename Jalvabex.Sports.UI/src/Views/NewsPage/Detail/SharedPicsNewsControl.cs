/*
 * A picture-gallery news control. After its template is applied it finds its named parts and
 * creates a view model, and the lifecycle helper's callback loads the pictures for pageParams
 * inside networkHolder.Catch. Once the pictures are loaded, the image tasks go to the PicSwiping
 * part, its swipe and tap events are hooked, and the title, caption and "n/total" counter are
 * refreshed for currentIndex. Taps toggle the caption area and report the new state through
 * ShowOrHideAppBar, and the album title goes to SetPageTitle and then GotPicsNewsTitle. Subclasses
 * can override how parts, view model and display are obtained.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage.Streams;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Media.Animation;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Jalvabex.Sports.Common.UI.Controls.PlaceHolder;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels.Details;

namespace Jalvabex.Sports.UI.Views.NewsPage.Detail
{
    public class SharedPicsNewsControl : Control
    {
        /// <summary>
        /// Set by GetViewModel. Every load, title, caption and share call goes through it, so it
        /// must exist before the data callback runs.
        /// </summary>
        public SharedPicsNewsViewModel vm;
        public event Action<string> GotPicsNewsTitle;
        public event Func<bool, bool> ShowOrHideAppBar;
        /// <summary>
        /// One task per picture, as returned by the view model; its Count is the denominator of the
        /// position counter.
        /// </summary>
        protected IList<Task<ImageSource>> images = new List<Task<ImageSource>>();
        /// <summary>
        /// Must be set by the hosting page before loading, since it is passed straight to
        /// LoadNewsPicsData; being a struct it is never null, only default.
        /// </summary>
        public PicturesNewsPage.InitParams pageParams;
        /// <summary>
        /// Zero-based index of the picture on screen, changed only by Flick and shown one-based.
        /// </summary>
        protected int currentIndex = 0;
        protected PicSwiping picSwiping;
	    protected TextBlock PicDesc;
	    protected TextBlock PicIndex;
        protected TextBlock PicTitle;
        protected ScrollViewer PicDescArea;
        protected NetworkHolder networkHolder;
        /// <summary>
        /// Starts true to match the caption area being shown, and flips on each tap.
        /// </summary>
        protected bool isDescShown = true;
        Storyboard fadeIn;
        Storyboard fadeOut;
        // must use control lifeCycle helper to avoid memory leak!
        ControlLifeCycleHelper lifeCycleHelper;
        public SharedPicsNewsControl()
        {
            DefaultStyleKey = typeof(SharedPicsNewsControl);
            // The callback dereferences networkHolder, so it relies on GetControls having run
            // during template application.
            this.lifeCycleHelper = new ControlLifeCycleHelper(this,
                async (sender, args) =>
                {
                    await networkHolder.Catch(GetViewModelAndBindData);
                });
        }

        /// <summary>
        /// Empty hook; overrides receive the album title once data has loaded, before
        /// GotPicsNewsTitle is raised.
        /// </summary>
        protected virtual void SetPageTitle(string title)
        {
        }

        protected override async void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            
            GetControls();
            GetViewModel();
        }

        protected virtual void GetViewModel()
        {
            this.vm = new PicsNewsViewModel();
            this.DataContext = this.vm;
        }

        /// <summary>
        /// Each part is looked up only while its field is still null, so parts already found are
        /// kept if the template is applied again.
        /// </summary>
        protected virtual void GetControls()
        {
            if (this.picSwiping == null)
                this.picSwiping = GetTemplateChild("picSwiping") as PicSwiping;

            if (this.PicDesc == null)
                this.PicDesc = GetTemplateChild("PicDesc") as TextBlock;

            if (this.PicIndex == null)
                this.PicIndex = GetTemplateChild("PicIndex") as TextBlock;


            if (this.PicTitle == null)
                this.PicTitle = GetTemplateChild("PicTitle") as TextBlock;

            if (this.PicDescArea == null)
                this.PicDescArea = GetTemplateChild("PicDescArea") as ScrollViewer;


            if (this.networkHolder == null)
            {
                this.networkHolder = GetTemplateChild("networkHolder") as NetworkHolder;
                // Set inside the null check, so the dark theme is assigned once, when the holder
                // is first found.
                this.networkHolder.ParentThemeType = ThemeType.Dark;
            }
        }

        private async Task GetViewModelAndBindData()
        {
            // The steps run in this order so that the swiping control holds its images before
            // RefreshCurrent reads images.Count, and the title is read only after LoadNewsPicsData
            // completes.
            await NormalWarning.DoBusyWork(async () =>
            {
                await this.vm.LoadNewsPicsData(pageParams);
                this.InitPicsControl();
                this.SetPageTitle(vm.GetPicsNewsTitle());
                if (this.GotPicsNewsTitle != null)
                    this.GotPicsNewsTitle(vm.GetPicsNewsTitle());
            });
        }

        protected virtual void InitPicsControl()
        {
            this.images.Clear();
            this.images = this.vm.GetImages();
            this.picSwiping.Images = this.images;

            // Fallback picture for the swiping control, wrapped in a task so it has the same type
            // as the image tasks.
            ImageSource defaultImgSource = new BitmapImage(new Uri("ms-appx:///Assets/Images/News/atlas_pic.png"));
            Task<ImageSource> task = Task.Run(() => { return defaultImgSource; });
            this.picSwiping.DefaultImage = task;

            picSwiping.Flick += picSwiping_Flick;
            picSwiping.FlickStart += picSwiping_FlickStart;
            picSwiping.FlickEnd += picSwiping_FlickEnd;
            picSwiping.Click += picSwiping_Click;

            RefreshCurrent();
        }

        /// <summary>
        /// The caption visibility is flipped first and the new state is then passed to
        /// ShowOrHideAppBar, whose return value is ignored.
        /// </summary>
        void picSwiping_Click(int index)
        {
            if (isDescShown)
            {
                this.PicDescArea.Visibility = Visibility.Collapsed;
            }
            else
            {
                PicDescArea.Visibility = Visibility.Visible;
            }

            this.isDescShown = !isDescShown;
            if (ShowOrHideAppBar != null)
                ShowOrHideAppBar(isDescShown);
        }

        /// <summary>
        /// Raised when a swipe goes past the last picture; it only shows a short notice and leaves
        /// currentIndex unchanged.
        /// </summary>
        void picSwiping_FlickEnd()
        {
            NormalWarning.ShowNegligible("已经是最后一张了");
        }

        void picSwiping_FlickStart()
        {
            NormalWarning.ShowNegligible("已经是第一张了");
        }

        void picSwiping_Flick(int index)
        {
            this.currentIndex = index;
            this.RefreshCurrent();
        }

        protected virtual void RefreshCurrent()
        {
            this.PicTitle.Text = this.vm.GetImageTitle(this.currentIndex);
            this.PicDesc.Text = this.vm.GetImageIntro(this.currentIndex);
            // Example: currentIndex 0 with 5 images shows "1/5".
            this.PicIndex.Text = (this.currentIndex + 1) + "/" + this.images.Count;
            // Scrolls a long caption back to the top, so the text of a new picture starts from its
            // first line.
            this.PicDescArea.ScrollToVerticalOffset(0);
        }

        public void Share()
        {
            vm.Share();
        }
    }

}
