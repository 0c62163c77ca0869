/*
 * Builds the share text for news items. NormalNewsShareService uses the article title and URL, and
 * PicNewsShareService uses the album name and URL. Both wrap the name in 《》 and end with the
 * ShareService suffix. Init must be given the item before GenerateShareText runs.
 */
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.News.Details;
using Jalvabex.Sports.Domain.News.Pic;

namespace Jalvabex.Sports.Domain.Services.Share
{
    /// <summary>
    /// It is abstract and has only a protected constructor, so only its subclasses can be created.
    /// </summary>
    public abstract class NewsShareService:ShareService
    {
        protected NewsShareService()
        {

        }
    }
    public class NormalNewsShareService:NewsShareService
    {
        protected NewsDetail news;

        public virtual void Init(NewsDetail news)
        {
            this.news = news;
        }


        public override string GenerateShareText()
        {
            var text = base.GenerateShareText();
            var shareText = "《"+news.Title+"》"+news.Url+text;
            return shareText;
        }
    }

    public class PicNewsShareService:NewsShareService
    {
        protected PictureNews news;

        public virtual void Init(PictureNews news)
        {
            this.news = news;
        }


        public override string GenerateShareText()
        {
            var text = base.GenerateShareText();
            var shareText = "《" + news.Album.Name + "》" + news.Album.Url + text;
            return shareText;
        }
    }

}
