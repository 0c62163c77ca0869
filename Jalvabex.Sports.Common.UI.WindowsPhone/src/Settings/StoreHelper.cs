/*
 * Opens the running app's own Store listing by putting its app id into a ms-windows-store navigate
 * URI and launching that URI.
 */
namespace Jalvabex.Sports.Common.UI.WindowsPhone.Settings
{
    using System;
    #region

    using System.Threading.Tasks;
    using Windows.ApplicationModel.Store;
    using Windows.System;

    #endregion

    public class StoreHelper
    {
        public static async Task NavigateToMyApp()
        {
            var appId = CurrentApp.AppId.ToString();
            var uri = new Uri(string.Format("ms-windows-store:navigate?appid={0}", appId));

            await Launcher.LaunchUriAsync(uri);
        }
    }
}
