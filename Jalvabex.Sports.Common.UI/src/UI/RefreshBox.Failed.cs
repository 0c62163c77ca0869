using Windows.UI.Xaml;

namespace Jalvabex.Sports.UI
{
    public partial class RefreshBox
    {
        /// <summary>
        /// Shows the failed holder; a tap on it runs the failed load again (Retry_Tapped).
        /// </summary>
        private void ShowNetworkFailedHolder()
        {
            failedHolder.Tapped -= Retry_Tapped;
            failedHolder.Tapped += Retry_Tapped;
            failedHolder.Visibility = Visibility.Visible;
        }
    }
}
