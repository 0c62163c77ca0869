/*
 * Wraps one static Frame so that every navigation goes through a single shared entry point. Init
 * must be called with the app's main frame before any Navigate or GoBack call, because each of
 * them forwards directly to that frame.
 */
namespace Jalvabex.Sports.Common.UI.Navigation
{
    using System;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media.Animation;

    public class NavigationHelper
    {
        /// <summary>
        /// Shared by all callers; it stays null until Init runs, and a later Init replaces it.
        /// </summary>
        static Frame frame;

        public static void Init(Frame mainFrame)
        {
            frame = mainFrame;
        }

        /// <summary>
        /// 包装跳转方法，让所有跳转都尽量从这里来保持统一。并扩充其他功能
        /// </summary>
        /// <param name="sourcePageType"></param>
        /// <returns></returns>
        public static bool Navigate(Type sourcePageType)
        {
            return frame.Navigate(sourcePageType);
        }

        public static bool Navigate(Type sourcePageType, object parameter)
        {
            return frame.Navigate(sourcePageType, parameter);
        }

        public static bool Navigate(Type sourcePageType, object parameter, NavigationTransitionInfo infoOverride)
        {
            return frame.Navigate(sourcePageType, parameter, infoOverride);
        }

        public static void GoBack()
        {
            frame.GoBack();
        }
    }


}
