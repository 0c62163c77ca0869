/*
 * Holds back a control's DataContextChanged notifications until the control has loaded, then
 * passes them on through this helper's own DataContextChanged event. The constructors subscribe to
 * the control's DataContextChanged and Loaded events. A change that arrives before Loaded is
 * stored and replayed once from the Loaded handler, and later changes are forwarded at once. Only
 * the latest sender and args are kept, so several early changes collapse into one replay with the
 * last values.
 */
using Windows.UI.Xaml;

namespace Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle
{
    public class ControlLifeCycleHelper
    {
        private Windows.UI.Xaml.Controls.Control control;
       

        public ControlLifeCycleHelper(Windows.UI.Xaml.Controls.Control control)
        {
            this.control = control;
            control.DataContextChanged += control_DataContextChanged;
            control.Loaded += control_Loaded;
        }

        /// <summary>
        /// Attaches the given handler before the control is hooked, so the handler is already in
        /// place for the first forwarded change.
        /// </summary>
        public ControlLifeCycleHelper(Windows.UI.Xaml.Controls.Control control, Windows.Foundation.TypedEventHandler<FrameworkElement, DataContextChangedEventArgs> DataContextChanged)
        {
            this.control = control;
            this.DataContextChanged +=DataContextChanged;
            control.DataContextChanged += control_DataContextChanged;
            control.Loaded += control_Loaded;
        }

        private bool isLoaded;
        private bool isDataContextChangedNeedToUpdate;
        private FrameworkElement sender;
        private DataContextChangedEventArgs args;
        public event Windows.Foundation.TypedEventHandler<FrameworkElement, DataContextChangedEventArgs> DataContextChanged;

        void control_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // Skips a repeat of the last stored sender with the same new value, compared by
            // reference, so one context is not forwarded twice.
            if (sender == this.sender && args.NewValue == this.args.NewValue) return;
            this.sender = sender;
            this.args = args;
            
            if (isLoaded)
            {
                if (DataContextChanged != null)
                {
                    DataContextChanged(sender, args);
                }
            }
            else
            {
                isDataContextChangedNeedToUpdate = true;
            }
        }

        void control_Loaded(object sender, RoutedEventArgs e)
        {
            isLoaded = true;
            if (isDataContextChangedNeedToUpdate && DataContextChanged != null)
            {
                DataContextChanged(this.sender, args);
            }
            // Loaded needs handling only once; unsubscribing keeps a later reload from replaying
            // the stored change again.
            control.Loaded -= control_Loaded;
        }
    }
}
