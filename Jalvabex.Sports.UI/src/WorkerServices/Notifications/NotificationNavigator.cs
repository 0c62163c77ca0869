/*
 * Reads a pending launch string from `NotificationInstance`, deserializes it into a
 * `MatchInfoModel`, and opens the match detail page with it.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.UI.Views.Match.Detail;
using Newtonsoft.Json;
using Jalvabex.Sports.UI.WorkerServices.Initializers;
using Jalvabex.Sports.Common.UI.Navigation;


namespace Jalvabex.Sports.UI.WorkerServices.Notifications
{
    class NotificationNavigator
    {
        public void NotificationNavigation()
        {
            if (string.IsNullOrEmpty(NotificationInstance.Instance.Launch))
            {
                return;
            }
            var model = JsonConvert.DeserializeObject<MatchInfoModel>(NotificationInstance.Instance.Launch);
            // The launch string is cleared before navigating, so a repeated call does nothing
            // until a new value is set.
            NotificationInstance.Instance.Launch = null;
            NavigationHelper.Navigate(typeof(MatchDetailPage), model);
        }
    }
}
