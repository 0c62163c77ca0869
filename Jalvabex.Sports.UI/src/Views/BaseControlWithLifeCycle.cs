/*
 * Gives templated controls a shared ControlLifeCycleHelper, built with this control and a handler
 * delegate for the abstract DataContextChangedWithLifeCycle that each subclass implements.
 */
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views
{
    public abstract class BaseControlWithLifeCycle : Control
    {
        public ControlLifeCycleHelper lifeCycleHelper;

        public abstract void DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args);

        public BaseControlWithLifeCycle()
        {
            // The field is public, so a subclass can replace the helper after this constructor
            // runs.
            lifeCycleHelper = new ControlLifeCycleHelper(this,
                new TypedEventHandler<FrameworkElement, DataContextChangedEventArgs>(DataContextChangedWithLifeCycle));
        }
    }
}
