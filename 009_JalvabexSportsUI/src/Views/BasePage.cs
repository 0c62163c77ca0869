using GalaSoft.MvvmLight;
using LinqToVisualTree;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Domain.Navigation;
using Jalvabex.Sports.Domain.Reporting;
using Jalvabex.Sports.Domain.Services.Setting;
using Jalvabex.Sports.Domain.Settings;
using Jalvabex.Sports.Domain.Shares;
using Jalvabex.Sports.Domain.Theme;
using Jalvabex.Sports.Server.Services.StatService.Dtos;
using Jalvabex.Sports.Server.Services.StatService.Imp;
using Jalvabex.Sports.Storage.Common;
using Jalvabex.Sports.UI.Views.HotInformationPage;
using Windows.Storage;
using Windows.UI.StartScreen;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.UI.Views
{
    /// <summary>
    /// This is the common base type for pages and adds no behaviour over Page.
    /// </summary>
    public class BasePage : Page
    {
        public BasePage()
        {

        }
    }
}
