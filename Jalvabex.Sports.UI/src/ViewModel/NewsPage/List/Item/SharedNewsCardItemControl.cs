/*
 * Renders one news list entry as a templated control. When its data context changes to a
 * NewsListItem, it loads the item's picture, sets the type label and shows or hides the comment,
 * video and time rows. Template parts are looked up in OnApplyTemplate and kept in protected
 * fields, which subclasses can reach through the virtual methods. The data handlers assume those
 * parts were already fetched. Tapping the card greys the title and navigates to a target chosen by
 * the content type.
 */
using System;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.UI.Utils;
using Windows.UI;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Domain.News;
using Windows.UI.Xaml;


namespace Jalvabex.Sports.UI.ViewModel.NewsPage.List.Item
{
    public class SharedNewsCardItemControl : Control
    {
        /// <summary>
        /// Current data item, replaced on every data context change; SetImageControl compares
        /// against it to drop late pictures, and the tap handler reads it.
        /// </summary>
        protected NewsListItem item;
        protected Image imageControl;
        protected Grid itemGrid;
        protected TextBlock titleTextBlock;
        protected TextBlock videoMark;
        protected StackPanel commentPanel;
        protected StackPanel videoPanel;
        protected StackPanel newsTime;
        /// <summary>
        /// Source of the DataContextChanged event this control subscribes to in its constructor.
        /// </summary>
        private Common.UI.Controls.ControlLifeCycle.ControlLifeCycleHelper templateControlHelper;

        /// <summary>
        /// Recomputed for each item in the data context handler, so a value set from outside is
        /// overwritten by the next item.
        /// </summary>
        public bool IsShowNewsTime { get; set; }
        public SharedNewsCardItemControl()
        {
            DefaultStyleKey = typeof(SharedNewsCardItemControl);
            IsShowNewsTime = false;
            this.templateControlHelper = new Common.UI.Controls.ControlLifeCycle.ControlLifeCycleHelper(this);
            this.templateControlHelper.DataContextChanged += templateControlHelper_DataContextChanged;
        }

        void templateControlHelper_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // A null data context clears item and returns, leaving the picture, label and panels
            // of the previous item as they were.
            item = (NewsListItem)args.NewValue;
            if(item == null)
            {
                return;
            }
            // The time row shows only when the item has neither comment nor video data.
            IsShowNewsTime = item.Comment == null && item.Video == null;
            if(item != null)
            {
                // All three use the template parts fetched by OnApplyTemplate; the image load goes
                // on asynchronously after the other two have finished.
                SetImageControl();
                SetNewsTypeText();
                SetNewsExtraInfoVisibility();
            }
        }

        protected override void OnApplyTemplate()
        {
            // Each named part is fetched only while its field is still null, so applying the
            // template again keeps the first set of parts.
            GetNewsItemControl();
        }

        protected virtual void GetNewsItemControl()
        {
            if (imageControl == null)
            {
                // Unlike the other parts, a missing image part raises no exception here.
                imageControl = GetTemplateChild("image") as Image;
            }

            if (itemGrid == null)
            {
                itemGrid = GetTemplateChild("ItemGrid") as Grid;
                if (itemGrid == null)
                {
                    // A required part that is missing or of the wrong type throws
                    // ArgumentException and stops template application.
                    throw new ArgumentException("获取新闻Item控件失败");
                }
                // Subscribed only when the grid is first found, so the tap handler is attached
                // once.
                itemGrid.Tapped += itemGrid_Tapped;
            }

            if (titleTextBlock == null)
            {
                titleTextBlock = GetTemplateChild("titleTextBlock") as TextBlock;
                if (titleTextBlock == null)
                {
                    throw new ArgumentException("获取新闻Item控件失败");
                }
                // Initial title colour is opaque dark grey (51,51,51); the tap handler replaces it
                // with a lighter grey.
                titleTextBlock.Foreground = new SolidColorBrush(Color.FromArgb(255, 51, 51, 51));
            }
            if (videoMark == null)
            {
                videoMark = GetTemplateChild("videoMark") as TextBlock;
                if (videoMark == null)
                {
                    throw new ArgumentException("获取新闻Item控件失败");
                }
            }

            if(commentPanel == null)
            {
                commentPanel = GetTemplateChild("commentPanel") as StackPanel;
                if(commentPanel == null)
                {
                    throw new ArgumentException("获取新闻Item控件失败");
                }
            }
            if(videoPanel == null)
            {
                videoPanel = GetTemplateChild("videoPanel") as StackPanel;
                if(videoPanel == null)
                {
                    throw new ArgumentException("获取新闻Item控件失败");
                }
            }
            if(newsTime == null)
            {
                newsTime = GetTemplateChild("newsTime") as StackPanel;
                if(newsTime == null)
                {
                    throw new ArgumentException("获取新闻Item控件失败");
                }
            }
        }

        /// <summary>
        /// This is async void, so a download that fails cannot be caught by the caller. The previous
        /// item's picture is cleared first, and a picture that arrives after the item changed is
        /// dropped.
        /// </summary>
        protected virtual async void SetImageControl()
        {
            // Cleared before the await, so a reused card does not show the previous picture while
            // the new one loads.
            imageControl.Source = null;
            // Reference kept so that, after the await, the code can tell whether the card was
            // rebound to another item.
            var current = item;
            if(item != null && item.Image != null)
            {
                var source = await (new Func<Task<ImageSource>>(async () =>
                    {
                        if (item.Image.StartsWith("ms-appx:///"))
                        {
                            return new BitmapImage(new Uri(item.Image));
                        }
                        return await ClientProvider.DownloadPic(new RestRequest() { Url = item.Image, IsCache = true });
                    }))();
                if (current == item)
                {
                    imageControl.Source = source;
                }
            }
        }

        protected virtual void SetNewsExtraInfoVisibility()
        {
            // The time row follows IsShowNewsTime; for example, an item with Comment set and Video
            // null gives false, and the row collapses.
            newsTime.Visibility = IsShowNewsTime ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SetNewsTypeText()
        {
            var type = item.ContentType;
            string typeStr = string.Empty;
            // Content types without a case leave both panels as they were and set the label to
            // empty text.
            switch(type)
            {
                case NewsContentType.News:
                    typeStr = string.Empty;
                    if (item.Comment != null)
                    {
                        // A ShowCount of 0 still shows the comment panel; only a negative count,
                        // such as -1, collapses it.
                        commentPanel.Visibility = item.Comment.ShowCount >= 0 ? Visibility.Visible : Visibility.Collapsed;
                    }
                    else
                    {
                        commentPanel.Visibility = Visibility.Collapsed;
                    }
                    videoPanel.Visibility = Visibility.Collapsed;
                    break;
                case NewsContentType.Slide:
                    typeStr = "图集";
                    commentPanel.Visibility = Visibility.Collapsed;
                    videoPanel.Visibility = Visibility.Collapsed;
                    break;
                case NewsContentType.VideoAlbum:
                    typeStr = "视频集";
                    commentPanel.Visibility = Visibility.Collapsed;
                    videoPanel.Visibility = Visibility.Collapsed;
                    break;
                case NewsContentType.Special:
                    typeStr = "专题";
                    commentPanel.Visibility = Visibility.Collapsed;
                    videoPanel.Visibility = Visibility.Collapsed;
                    break;
                case NewsContentType.Video:
                    typeStr = "视频";
                    if (item.Video != null)
                    {
                        // A non-empty VideoType is appended after a middle dot, so a VideoType of
                        // "HD" gives the label 视频·HD.
                        if(item.Video.VideoType != null && item.Video.VideoType != "")
                        {
                            typeStr += "·" + item.Video.VideoType;
                        }
                        // The play panel shows only when PlayTimes has a value.
                        if ((!string.IsNullOrEmpty(item.Video.PlayTimes)) && (item.Video.PlayTimes.Length > 0))
                        {
                            videoPanel.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            videoPanel.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        videoPanel.Visibility = Visibility.Collapsed;
                    }
                 
                    commentPanel.Visibility = Visibility.Collapsed;
                    break;
                
            }
            // Written for every type, so a News item or an unhandled type clears any label left by
            // an earlier item.
            videoMark.Text = typeStr;
        }
        private void itemGrid_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            // Opaque lighter grey (153,153,153) replaces the initial dark grey when the card is
            // tapped.
            titleTextBlock.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // Special items navigate with TitleEn as their target; every other type uses Url.
            string url = item.ContentType == NewsContentType.Special ? item.TitleEn : item.Url;
            NewsPageNavigationHelper.Navigate(item.ContentType, url);
        }
    }
}
