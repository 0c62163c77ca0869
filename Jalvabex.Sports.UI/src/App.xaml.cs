using Jalvabex.Sports.Common.Cache;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.Storage.Universal.Common.Imp;
using Jalvabex.Sports.UI.WorkerServices.Initializers;
using Jalvabex.Sports.UI.WorkerServices.Notifications;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;

namespace Jalvabex.Sports.UI
{
    /// <summary>
    /// On the first launch: the root frame, the cache store and the initializers (token, client,
    /// user, background task, exception handling), then the main page. A launch from a reminder
    /// toast opens the match it carries.
    /// </summary>
    public sealed partial class App : Application
    {
        public App()
        {
            this.InitializeComponent();
        }

        protected override async void OnLaunched(LaunchActivatedEventArgs e)
        {
            new NotificationInitializer().Init(e.Arguments);
            var rootFrame = Window.Current.Content as Frame;
            if (rootFrame == null)
            {
                // MainPageNavigatedToInitializer clears the transitions, so the collection must
                // exist.
                rootFrame = new Frame() { ContentTransitions = new TransitionCollection() };
                Window.Current.Content = rootFrame;
                NavigationHelper.Init(rootFrame);
                await CacheStorage.Instance.Init(new CacheStorageSaverImp());
                await new ApplicationInitializer().Init();
                rootFrame.Navigate(typeof(MainPage), e.Arguments);
            }
            else
            {
                // Already running: the main page is not navigated to again, so the toast's match
                // is opened here.
                new NotificationNavigator().NotificationNavigation();
            }
            Window.Current.Activate();
        }
    }
}
