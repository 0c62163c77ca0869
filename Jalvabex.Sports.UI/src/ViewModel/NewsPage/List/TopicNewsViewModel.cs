/*
 * Declares a topic news view model with no members of its own; loading, paging and parameter
 * handling all come from SharedTopicNewsViewModel.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels.List;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.UI.ViewModels.NewsViewModels;
using Jalvabex.Sports.Domain.News.NewsList;

namespace Jalvabex.Sports.UI.ViewModel.NewsPage.List
{
    public class TopicNewsViewModel : SharedTopicNewsViewModel
    {
    }
}
