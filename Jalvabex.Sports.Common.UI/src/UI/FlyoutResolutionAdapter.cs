/*
 * Content control for flyouts that exposes a Resolution dependency property, defaulting to the 780
 * flyout height. When its template is applied, it fixes the width of the template's "grid" part to
 * the 315 flyout width.
 */
using Jalvabex.Sports.Common.UI.Controls.Resolution;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI
{
    public sealed class FlyoutResolutionAdapter : ContentControl
    {
        public static readonly DependencyProperty ResolutionProperty =
            DependencyProperty.Register("Resolution", typeof(double), typeof(FlyoutResolutionAdapter),
                                        new PropertyMetadata(ResolutionHelper.FlyoutHeight));

        private double width;
        private double height;

        public FlyoutResolutionAdapter()
        {
            // The window size is read once at construction, so later window resizes are not picked
            // up.
            width = Window.Current.Bounds.Width;
            height = Window.Current.Bounds.Height;
            DefaultStyleKey = typeof(FlyoutResolutionAdapter);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain a Grid named "grid"; otherwise the as-cast yields null and
            // setting Width throws.
            var grid = GetTemplateChild("grid") as Grid;
            grid.Width = ResolutionHelper.FlyoutWidth;
        }

        public double Resolution
        {
            get { return (double)GetValue(ResolutionProperty); }
            set { SetValue(ResolutionProperty, value); }
        }
    }
}
