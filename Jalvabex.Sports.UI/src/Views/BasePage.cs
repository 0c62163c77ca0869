/*
 * A Page subclass with an empty constructor that adds nothing to Page itself.
 */
using GalaSoft.MvvmLight;
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Domain.Settings;
using Jalvabex.Sports.Storage.Common;
using Windows.Storage;
using Windows.UI.StartScreen;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.UI.Views
{
    public class BasePage : Page
    {
        public BasePage()
        {

        }
    }
}
