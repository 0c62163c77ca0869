/*
 * Init empties the ContentTransitions collection of the frame hosting the given page, so
 * page.Frame must be non-null.
 */
using Windows.UI.Notifications;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers
{
    public class MainPageNavigatedToInitializer
    {
        public void Init(Page page)
        {
            page.Frame.ContentTransitions.Clear();
        }
    }
}
