/*
 * Loads one news article from NewsUrl and renders it as a full HTML page for the view.
 * LoadNewsDetailsData runs the steps in a fixed order. It reads the bundled HTML template, fetches
 * the article into news, splices the article markup into the template, and then passes the
 * finished page to ShowNewsContentAction subscribers. The template, fetch and render steps are
 * virtual, so subclasses can replace any one of them. The article held in news also supplies the
 * comment id, the comment category and the share content.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;

using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.News.Details;
using Jalvabex.Sports.Domain.Services.Share;
using Jalvabex.Sports.Server.Services.News;
using Jalvabex.Sports.Server.Services.News.Imp;
using Jalvabex.Sports.UI.WorkerServices.Share;

namespace Jalvabex.Sports.UI.ViewModels.NewsViewModels.Details
{
    public class SharedNewsDetailsViewModel : BaseViewModel
    {
        public NewsDetail news { get; set; }
        /// <summary>
        /// Address handed to the news service; it must be set before LoadNewsDetailsData runs.
        /// </summary>
        public string NewsUrl = String.Empty;
        /// <summary>
        /// Holds the raw template after the first step, and the template with the article spliced
        /// in after GenerateNewsContent.
        /// </summary>
        protected string htmlFragment = String.Empty;

        public event Action<string> ShowNewsContentAction;

        /// <summary>
        /// The order matters: GenerateNewsContent needs both the template and news already loaded.
        /// An exception from any step ends the sequence, so the event never receives a partly built
        /// page.
        /// </summary>
        internal virtual async Task LoadNewsDetailsData()
        {
            htmlFragment = await GetHtmlContent();
            await LoadNewsDetails();
            GenerateNewsContent();
            if (this.ShowNewsContentAction != null)
            {
                this.ShowNewsContentAction(htmlFragment);
            }
        }

        protected virtual async Task<string> GetHtmlContent()
        {
            var dataFile =
                await Windows.Storage.StorageFile.GetFileFromApplicationUriAsync(new Uri("ms-appx:///HTML/news_day.html"));
            return await Windows.Storage.FileIO.ReadTextAsync(dataFile);
        }

        protected virtual async Task LoadNewsDetails()
        {
            INewsRestServices newsDetailsService = new NewsRestServices();
            List<NewsDetail> newsList = await newsDetailsService.LoadNewsDetailAsync(NewsUrl);
            // Only exactly one result is accepted; an empty list or several results are treated as
            // a failed load and throw.
            if (newsList.Count == 1)
            {
                this.news = newsList[0];
            }
            else
            {
                throw new ArgumentException("新闻详情获取有误！");
            }
        }

        protected virtual void GenerateNewsContent()
        {
            if (news == null)
            {
                throw new ArgumentException("新闻详情获取失败！");
            }
            StringBuilder contentBuilder = NewsObjectToHtml();

            // Wraps the article in a content div just before the closing body tag; if the template
            // has no </body>, Replace returns it unchanged and the article is not added.
            htmlFragment = htmlFragment.Replace("</body>",
                "<div class=\"content\">\n" + contentBuilder.ToString() +
                " \n </div></body>");
        }

        private StringBuilder NewsObjectToHtml()
        {
            StringBuilder builder = new StringBuilder("");
            // Title and Media are HTML-encoded so their text cannot inject markup.
            builder.AppendFormat(@"<p class=""tit"">{0}</p>", WebUtility.HtmlEncode(news.Title));
            // CreatedateTime is parsed with the current culture and reformatted as 24-hour
            // yyyy-MM-dd HH:mm:ss, followed by two non-breaking spaces before the source label.
            DateTime datetime = DateTime.Parse(news.CreatedateTime);
            string format = datetime.ToString("yyyy-MM-dd HH:mm:ss");
            format += "&nbsp;&nbsp;";
            builder.AppendFormat(@"<p class=""sgrey"">{0}来源：{1}</p>", format, WebUtility.HtmlEncode(news.Media));
            // Video articles get no inline images. Other articles emit at most the first four
            // images, with ids img0 to img3.
            if (news.ContentType != NewsContentType.Video)
            {
                if (news.Images != null && news.Images.Count > 0)
                {
                    for (int i = 0; i < news.Images.Count; i++)
                    {
                        // The loop stops once i reaches 4, so an article with 6 images outputs
                        // only img0, img1, img2 and img3.
                        if (i > 3)
                            break;
                        var imageId = "img" + i;

                        builder.AppendFormat(
                            "<img id=\"{0}\" src=\"{1}\" width=\"100%\" max-width=\"900\" border=\"0\" />",
                            imageId, WebUtility.HtmlEncode(news.Images[i].Url));
                    }
                }
            }

            // Content is appended without encoding, so its own markup is rendered as it is.
            builder.Append(news.Content.ToString());

            return builder;
        }

        public virtual string GetNewsId()
        {
            if (news != null && news.Comment != null && news.Comment.CommentId!=string.Empty)
            {
                // Keeps the text after the first colon. For example, a CommentId of "news:123"
                // gives "123". With no colon, IndexOf returns -1 and the whole id is returned.
                return news.Comment.CommentId.Substring(news.Comment.CommentId.IndexOf(':') + 1);
            }
            else
            {
                throw new ArgumentException("新闻评论数据获取错误,");
            }

        }
        public string GetCommentType()
        {
            // Only the first column is checked. A column containing either keyword maps to
            // football or basketball; any other column name is returned unchanged.
            var column = news.Column[0];
            if (column.Contains("足坛"))
                return "football";
            if (column.Contains("篮球"))
                return "basketball";

            return column;
        }

        public void Share()
        {
            // Wraps the loaded article in a share service and passes it to ShareHelper, so news
            // must already be loaded.
            NormalNewsShareService service = new NormalNewsShareService();
            service.Init(news);
            ShareHelper helper = new ShareHelper();
            helper.Share(service);
        }
    }
}
