/*
 * An empty templated control with no behaviour of its own; its look and content come entirely from
 * the default style for its type.
 */
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Jalvabex.Sports.Common.UI.Controls.PlaceHolder
{
    /// <summary>
    /// 这是一个空的控件，它的主要功能，是通过事件，绑定到指定的区域，来显示加载。
    /// </summary>
    public sealed class LoadingHolder : Control
    {
        public LoadingHolder()
        {
            // Makes the platform look up the default style keyed by this type, so the template
            // defines everything shown.
            this.DefaultStyleKey = typeof(LoadingHolder);
        }
    }
}
