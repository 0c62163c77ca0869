/*
 * Holds a picture-album news item and exposes its images, titles and intros to the picture page.
 * LoadNewsPicsData fetches the album by the sid and album id in InitParams, stores it in newsPics
 * and rebuilds the bindable NewsPicsList. The remaining members all read newsPics, so they need a
 * successful load first. GetImages starts one download per image and leaves the caller to await
 * each ImageSource task.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media;
using Jalvabex.Sports.Domain.News.Pic;
using Jalvabex.Sports.Domain.Services.Share;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.Services.News;
using Jalvabex.Sports.Server.Services.News.Imp;
using static Jalvabex.Sports.UI.Views.NewsPage.PicturesNewsPage;
using Jalvabex.Sports.UI.WorkerServices.Share;


namespace Jalvabex.Sports.UI.ViewModels.NewsViewModels.Details
{
    public class SharedPicsNewsViewModel : BaseViewModel
    {
        private ObservableCollection<ImageItem> newsPicsList = new ObservableCollection<ImageItem>();

        protected PictureNews newsPics;
        private INewsRestServices newsPicsServices = new NewsRestServices();

        public ObservableCollection<ImageItem> NewsPicsList
        {
            get { return newsPicsList; }
            set
            {
                newsPicsList = value;
                NotifyPropertyChange(() => NewsPicsList);
            }
        }

        public async Task LoadNewsPicsData(InitParams initParams)
        {
            NewsRestServices picsService = new NewsRestServices();
            PictureNews newsPicsData =
                await picsService.LoadNewsPicsAsync(initParams.Sid, initParams.AlbumId);

            if (newsPicsData != null)
            {
                this.newsPics = newsPicsData;
                // Assigning through the property rather than the field raises change notification,
                // so bound views pick up the new collection.
                NewsPicsList = new ObservableCollection<ImageItem>(newsPics.Images);
            }
            else
            {
                // A null result from the service is reported as an exception instead of leaving
                // the previous album in place.
                throw new System.ArgumentException("未获取到数据");
            }
        }

        internal IList<Task<ImageSource>> GetImages()
        {
            IList<Task<ImageSource>> images = new List<Task<ImageSource>>();
            // Returns an empty list when the album or the image list is missing. Null entries are
            // skipped, so a task's position can differ from the index that GetImageTitle and
            // GetImageIntro use.
            if (newsPics.Album != null && newsPics.Images != null)
            {
                foreach (var imageItem in newsPics.Images)
                {
                    if (imageItem != null)
                    {
                        // Each download starts here; the tasks are returned without being awaited.
                        images.Add(ClientProvider.DownloadPic(new RestRequest {Url = imageItem.ImgUrl}));
                    }
                }
            }
            return images;
        }

        internal string GetImageTitle(int index)
        {
            // index is a position in newsPics.Images; a value outside that range throws from the
            // list indexer.
            return newsPics.Images[index].Title;
        }

        internal string GetImageIntro(int index)
        {
            // An image intro that is empty or only whitespace falls back to the album's short
            // intro.
            if (newsPics.Images[index].Intro.Trim() != "")
            {
                return newsPics.Images[index].Intro;
            }
            else
            {
                return newsPics.Album.ShortIntro;
            }
        }

        internal string GetPicsNewsTitle()
        {
            return newsPics.Album.Name;
        }

        public void Share()
        {
            // Packages the loaded album for sharing, so LoadNewsPicsData must have succeeded
            // first.
            PicNewsShareService service = new PicNewsShareService();
            service.Init(newsPics);
            ShareHelper helper = new ShareHelper();
            helper.Share(service);
        }
    }
}
