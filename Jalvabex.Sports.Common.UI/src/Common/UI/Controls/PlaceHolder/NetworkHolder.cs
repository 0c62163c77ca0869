/*
 * Shows a tappable placeholder when an asynchronous refresh fails with either of two network
 * exceptions. Catch stores the refresh delegate and runs it, showing the holder and rethrowing on
 * those exceptions. Tapping the templated border hides the holder and reruns the stored delegate,
 * showing it again on the same failures.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Jalvabex.Sports.Server.Common.CustomExceptions;

namespace Jalvabex.Sports.Common.UI.Controls.PlaceHolder
{
    /// <summary>
    /// 这是一个空的控件，它的主要功能，是通过事件，绑定到指定的区域，来显示加载。
    /// </summary>
    public sealed class NetworkHolder : Control
    {
        private SolidColorBrush DarkColor = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 51, 51, 51));
        private SolidColorBrush LightColor = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 204, 204, 204));
    
        private Border containerBorder;
        private TextBlock netText;

        /// <summary>
        /// 需要通过全局数据中的数据来初始化控件的字体颜色
        /// </summary>
        public ThemeType ParentThemeType { get; set; }

        private Func<Task> refreshAction;

        public NetworkHolder()
        {
            this.DefaultStyleKey = typeof(NetworkHolder);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            //加载元素
            containerBorder = this.GetTemplateChild("holderContainer") as Border;
            //点击事件
            containerBorder.Tapped += containerBorder_Tapped;
            netText = this.GetTemplateChild("netText") as TextBlock;
            // The text colour follows ParentThemeType as it is when the template is applied: light
            // grey on the dark theme, dark grey otherwise. Changing it later does not recolour the
            // text.
            netText.Foreground = ParentThemeType == ThemeType.DarkTheme ? LightColor : DarkColor;
        }

        private async void containerBorder_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The holder is hidden before the retry so it disappears while the refresh runs. Only
            // the two network exceptions bring it back; any other exception leaves it collapsed.
            this.Visibility = Visibility.Collapsed;
            try
            {
                await refreshAction();
            }
            catch (NetworkBrokenNotFoundException)
            {
                this.Visibility = Visibility.Visible;
                throw;
            }
            catch (NetworkBrokenNotFound2Exception)
            {
                this.Visibility = Visibility.Visible;
                throw;
            }
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 拦截网络请求异常
        /// </summary>
        /// <param name="refreshAction"></param>
        public async Task Catch(Func<Task> refreshAction)
        {
            // The delegate is stored before the first call so a later tap can retry the same
            // refresh even when this call fails.
            this.refreshAction = refreshAction;
            try
            {
                await refreshAction();
            }
            catch (NetworkBrokenNotFoundException)
            {
                // Catch never hides the holder itself; it only shows it on these failures, and the
                // caller still receives the exception.
                this.Visibility = Visibility.Visible;
                throw;
            }
            catch (NetworkBrokenNotFound2Exception)
            {
                this.Visibility = Visibility.Visible;
                throw;
            }
        }
    }
}
