using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.ViewModels.Main
{
    /// <summary>
    /// A tab of the main page: told when its pivot item is shown.
    /// </summary>
    public interface IMainPageControl
    {
        void ControlChangedTo(Page mainPage, PivotChangeMode mode);
    }
}
