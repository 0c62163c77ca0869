/*
 * Scales a design-time size to the current window: on Windows Phone the value is returned as is,
 * otherwise it is scaled by 768 over the window height.
 */
using Jalvabex.Sports.Common.Universal;
using Windows.UI.Xaml;

namespace Jalvabex.Sports.Common.UI.Controls.Resolution
{
    class ResolutionHelper
    {
        public const double WindowsHeight = 768;
        public const double FlyoutHeight = 780;
        public const double FlyoutWidth = 315;

        public static double GetActualResolution(double resolution)
        {
            if (PlatformHelper.IsWindowsPhone)
            {
                return resolution;
            }
            // For 100 on a window 1536 high: 100 * 768 / 1536 = 50.
            return resolution * WindowsHeight / Window.Current.Bounds.Height;
        }
    }
}
