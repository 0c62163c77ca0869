/*
 * Shows a picture downloaded from the URL passed as the navigation parameter and closes when
 * tapped by navigating back.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Windows.UI.Xaml.Media.Imaging;

namespace Jalvabex.Sports.UI.Views.Common
{
    public sealed partial class PictureViewPage : Page
    {
        public PictureViewPage()
        {
            this.InitializeComponent();
            // Required caching keeps this page instance, and the image it has loaded, between
            // visits.
            this.NavigationCacheMode = NavigationCacheMode.Required;
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            // Returning here on back navigation keeps the image already shown instead of
            // downloading it again.
            if (e.NavigationMode == NavigationMode.Back)
            {
               return;
            }
            var request = new RestRequest();
            request.Url = e.Parameter.ToString();
            this.img.Source = await ClientProvider.DownloadPic(request);
           
           
        }

      

        private void img_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Tapping anywhere on the image returns to the page that opened this viewer.
            Frame.GoBack();
        }
    }
}
