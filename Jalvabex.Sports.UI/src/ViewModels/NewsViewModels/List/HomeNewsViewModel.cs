/*
 * Loads the home news feed twenty items per page and advances the inherited page counter after
 * each request.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels.List;
using Jalvabex.Sports.Domain.News.NewsList;

namespace Jalvabex.Sports.UI.ViewModels.NewsViewModels.List
{
    public class HomeNewsViewModel : SharedHomeNewsViewModel
    {
        public override async Task<IList<NewsListItem>> LoadData()
        {
            var result = await newsServices.LoadNewsListAsync(pageIndex + 1, 20, "");
            // The counter moves only after the awaited call returns, so a request that throws
            // leaves it unchanged. After InitData the first call asks for page 1.
            pageIndex++;
            return result;
        }
    }
}
