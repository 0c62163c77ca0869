/*
 * Draws one news list entry, whose NewsListItem comes in through the DataContext. Its image loads
 * only once the template has been applied and a non-null item has arrived, and whichever of the
 * two comes last starts the load. Package images load directly, while others are downloaded
 * through ClientProvider with caching. Tapping the entry marks it read, turns its title grey and
 * navigates according to the content type.
 */
using Jalvabex.Sports.UI.Utils;
using System;
using Windows.UI.Xaml.Shapes;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.Server;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;
using Jalvabex.Sports.Domain.News;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Jalvabex.Sports.Server.Common;

namespace Jalvabex.Sports.UI.Views
{
    public class NewsCardItemControl : Control
    {
        private NewsListItem item;
        private Image imageControl;
        private Grid itemGrid;
        private TextBlock titleTextBlock;
        /// <summary>
        /// Works with isDataContextChanged so that SetImageControl does nothing until both the
        /// template parts and the data exist.
        /// </summary>
        private bool isAppliedTemplate = false;

        public NewsCardItemControl()
        {
            DataContextChanged += NewsCardItemControl_DataContextChanged;
        }
        private void NewsCardItemControl_DataContextChanged(FrameworkElement sender,
            DataContextChangedEventArgs args)
        {
            // When the new value is null the method returns before touching the image, so the
            // previous picture stays on screen.
            item = (NewsListItem)args.NewValue;
            if (item == null) return;
            isDataContextChanged = true;
            SetImageControl();
        }
        /// <summary>
        /// Set when the first non-null item arrives and never reset afterwards.
        /// </summary>
        private bool isDataContextChanged = false;
        protected override void OnApplyTemplate()
        {
            GetNewsItemControl();
            isAppliedTemplate = true;
            SetImageControl();
        }

        private async void SetImageControl()
        {
            // Called from both the template and data context paths; the second caller to arrive is
            // the one that loads the image. The previous item's picture is cleared first, and a
            // download that ends after the item changed is dropped.
            if (!isAppliedTemplate || !isDataContextChanged) return;
            imageControl.Source = null;
            if (item.Image == null) return;
            // Keeps the item from before the await, so that after the download the code can tell
            // whether the DataContext has changed.
            var current = item;
            try
            {
                if (item.Image.StartsWith("ms-appx:///"))
                    imageControl.Source = new BitmapImage(new Uri(item.Image));
                else
                {
                    var source = await ClientProvider.DownloadPic(new Jalvabex.Sports.Server.Common.RequestModel.RestRequest
                    {
                        Url = item.Image,
                        IsCache = true
                    });
                    if (current == item)
                        imageControl.Source = source;
                }
            }
            catch (Exception) { }
        }

        private void GetNewsItemControl()
        {
            if (imageControl == null)
                imageControl = GetTemplateChild("image") as Image;
            if (itemGrid == null)
            {
                itemGrid = GetTemplateChild("ItemGrid") as Grid;
                // ItemGrid and titleTextBlock are required parts, and a template without either
                // one throws, while a missing "image" part is simply left null.
                if (itemGrid == null)
                    throw new ArgumentException("获取新闻Item控件失败");
                // The handler is attached only while the field is still null, so applying the
                // template again does not add a second Tapped handler.
                itemGrid.Tapped += itemGrid_Tapped;
            }
            if (titleTextBlock == null)
            {
                titleTextBlock = GetTemplateChild("titleTextBlock") as TextBlock;
                if (titleTextBlock == null)
                    throw new ArgumentException("获取新闻Item控件失败");
            }
        }

        private void itemGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The read state is written to the data item as well as to the title brush.
            item.HasRead = true;
            titleTextBlock.Foreground=new SolidColorBrush(Colors.DarkGray);
            NewsPageNavigationHelper.Navigate(
                item.ContentType,
                item.ContentType == NewsContentType.Topic ? item.TitleEn : item.Url);

        }

        private void Image_ImageFailed(object s, RoutedEventArgs e)
        {
            // Goes through the same load path again, which clears the source and fetches the image
            // again.
            SetImageControl();
        }
    }
}
