/*
 * Content control that sizes its template's "grid" part from the window size read at construction.
 * On Windows Phone the grid is 400 wide, with a height scaled to the window's aspect ratio. On
 * other platforms its width is Resolution, default 768, times the window's width over its height,
 * and its height is left alone.
 */
using Jalvabex.Sports.Common.UI.Controls.Resolution;
using Jalvabex.Sports.Common.Universal;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI
{
    public sealed class ResolutionAdapter : ContentControl
    {
        public static readonly DependencyProperty ResolutionProperty =
            DependencyProperty.Register("Resolution", typeof(double), typeof(ResolutionAdapter),
                                        new PropertyMetadata(ResolutionHelper.WindowsHeight));

        private double width;
        private double height;

        public ResolutionAdapter()
        {
            width = Window.Current.Bounds.Width;
            height = Window.Current.Bounds.Height;
            DefaultStyleKey = typeof(ResolutionAdapter);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var grid = GetTemplateChild("grid") as Grid;
            // On other platforms, a 1366 by 768 window with the default Resolution gives 768 *
            // 1366 / 768 = 1366 as the width.
            if (PlatformHelper.IsWindowsPhone)
            {
                grid.Width = 400;
                // A 400 by 711 window gives 400 * 711 / 400 - 60 * 711 / 711 = 711 - 60 = 651.
                grid.Height = 400 * height / width - 60 * height / 711;
            }
            else
                grid.Width = Resolution * width / height;
        }

        public double Resolution
        {
            get { return (double)GetValue(ResolutionProperty); }
            set { SetValue(ResolutionProperty, value); }
        }
    }
}
