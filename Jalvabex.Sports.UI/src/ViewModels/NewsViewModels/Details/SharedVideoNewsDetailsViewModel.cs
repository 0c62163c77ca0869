/*
 * Loads one video news article from NewsUrl, cleans its text and signals the view to start
 * playback. LoadNewsDetails accepts only a single result and strips paragraph tags and
 * non-breaking spaces from Content. It then publishes the article through NewsDetail for binding
 * and raises ShowNewsVideoPlayer with the video's AndroidUrl when CheckVideoCanPlay passes. The
 * stored article also supplies the comment id and the share content.
 */
using System;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.News.Details;
using Jalvabex.Sports.Domain.Services.Share;
using Jalvabex.Sports.Server.Services.News;
using Jalvabex.Sports.Server.Services.News.Imp;
using Jalvabex.Sports.UI.WorkerServices.Share;

namespace Jalvabex.Sports.UI.ViewModels.NewsViewModels.Details
{
    public class SharedVideoNewsDetailsViewModel : BaseViewModel
    {
        private NewsDetail news;

        public string NewsUrl = string.Empty;

        public event Action<string> ShowNewsVideoPlayer;

        public NewsDetail NewsDetail
        {
            get { return news; }
            set
            {
                news = value;
                NotifyPropertyChange(() => NewsDetail);
            }
        }

        public async Task LoadNewsDetails()
        {
            INewsRestServices newsDetailsService = new NewsRestServices();

            var newsDetailsArray = await newsDetailsService.LoadNewsDetailAsync(NewsUrl);

            if (newsDetailsArray.Count == 1)
            {
                // The closing tags and &nbsp; are removed only when "<p>" is present. For example,
                // "<p>Goal&nbsp;</p>" becomes "Goal", while content with no <p> is left untouched.
                if (newsDetailsArray[0].Content.Contains("<p>"))
                {
                    newsDetailsArray[0].Content = newsDetailsArray[0].Content.Replace("<p>",
                        "");
                    newsDetailsArray[0].Content = newsDetailsArray[0].Content.Replace("</p>",
                        "");
                    newsDetailsArray[0].Content = newsDetailsArray[0].Content.Replace("&nbsp;",
                        "");
                }
                
                // Set through the property so change notification goes out before the player event
                // fires.
                NewsDetail = newsDetailsArray[0];
                if (CheckVideoCanPlay())
                {
                    if (ShowNewsVideoPlayer != null)
                    {
                        ShowNewsVideoPlayer(this.NewsDetail.Video.AndroidUrl);
                    }
                }
            }
            else
            {
                throw new ArgumentException("新闻详情获取有误！");
            }
        }

        private bool CheckVideoCanPlay()
        {
            // Non-video articles always pass. A video article passes only if it has a Video with a
            // non-empty AndroidUrl.
            if (news.ContentType == NewsContentType.Video)
            {
                if (news.Video == null || news.Video.AndroidUrl == string.Empty)
                    return false;
                return true;
            }
            else
                return true;
        }

        public string GetNewsId()
        {
            if (news != null && news.Comment != null && news.Comment.CommentId != string.Empty)
            {
                // Takes the text after the first colon, as in the standard news view model; with
                // no colon the full id is returned.
                return news.Comment.CommentId.Substring(news.Comment.CommentId.IndexOf(':') + 1);
            }
            else
            {
                throw new ArgumentException("新闻评论数据获取错误,");
            }
        }

        public void Share()
        {
            // Shares the currently bound article, so a load must have completed first.
            NormalNewsShareService service = new NormalNewsShareService();
            service.Init(NewsDetail);
            ShareHelper helper = new ShareHelper();
            helper.Share(service);
        }   
    }
}
