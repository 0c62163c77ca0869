/*
 * Declares a news-list view model that adds no members and takes all of its list handling from
 * SharedNewsListViewModel.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels;
using Jalvabex.Sports.Domain.News.NewsList;

namespace Jalvabex.Sports.UI.ViewModel.NewsPage.List
{
    public class NewsListViewModel : SharedNewsListViewModel
    {
    }
}
