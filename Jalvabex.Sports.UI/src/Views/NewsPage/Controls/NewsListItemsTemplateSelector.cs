/*
 * Picks the data template for each news list entry by whether the entry has banner images. Objects
 * that are not a NewsListItem are handed to the base selector.
 */
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Jalvabex.Sports.Domain.News.NewsList;

namespace Jalvabex.Sports.UI.Views.NewsPage.Controls
{
    public class NewsListItemsTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ImagesSlide { get; set; }

        public DataTemplate Normal { get; set; }

        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            NewsListItem newsItem = item as NewsListItem;
            if (newsItem == null)
                return base.SelectTemplateCore(item, container);
            // A null BannerSource or a Count of 0 gives Normal, and a Count of 1 or more gives
            // ImagesSlide.
            if ((newsItem.BannerSource == null) || (newsItem.BannerSource.Count <= 0))
                return Normal;
            return ImagesSlide;
        }
    }
}
