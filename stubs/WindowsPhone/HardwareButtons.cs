// Stand-in for Windows.Phone.UI.Input (Windows Phone 8.1), which the UWP reference lacks: the
// hardware back button is the system's back request (SystemNavigationManager) on Windows 10.
using System;
using System.Collections.Generic;
using Windows.UI.Core;

namespace Windows.Phone.UI.Input
{
    public sealed class BackPressedEventArgs
    {
        public bool Handled { get; set; }
    }

    public static class HardwareButtons
    {
        static readonly Dictionary<EventHandler<BackPressedEventArgs>, EventHandler<BackRequestedEventArgs>> handlers =
            new Dictionary<EventHandler<BackPressedEventArgs>, EventHandler<BackRequestedEventArgs>>();

        public static event EventHandler<BackPressedEventArgs> BackPressed
        {
            add
            {
                EventHandler<BackRequestedEventArgs> handler = (sender, e) =>
                {
                    var args = new BackPressedEventArgs();
                    value(null, args);
                    e.Handled = args.Handled;
                };
                handlers[value] = handler;
                // The handler is bound to the view that is current when it is added, whereas the
                // phone API's static event is not tied to any view.
                SystemNavigationManager.GetForCurrentView().BackRequested += handler;
            }
            remove
            {
                EventHandler<BackRequestedEventArgs> handler;
                if (handlers.TryGetValue(value, out handler))
                {
                    SystemNavigationManager.GetForCurrentView().BackRequested -= handler;
                    handlers.Remove(value);
                }
            }
        }
    }
}
