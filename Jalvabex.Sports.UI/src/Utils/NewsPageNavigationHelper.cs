/*
 * Sends the news reader to the right page for one news item. The public Navigate method turns a
 * content type and an id string into a NavigateParams, keeps it in a static field, then NavigateTo
 * reads that field and switches on the same type to choose the page and its argument. Normal and
 * video news get the url itself. Slide news gets a sid and an album id cut from the url. The three
 * topic-style types all open TopicNewsPage with a small params object.
 */
using System;
using System.Collections.Generic;
using Jalvabex.Sports.Common.UI.Navigation;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.UI.Views.NewsPage;
using Jalvabex.Sports.UI.Views.NewsPage.Detail;
using Jalvabex.Sports.UI.Views.NewsPage.List;

namespace Jalvabex.Sports.UI.Utils
{
    public class NewsPageNavigationHelper
    {
        /// <summary>
        /// Shared by every call: Navigate overwrites it and NavigateTo reads it straight after, so
        /// the two must stay in that order.
        /// </summary>
        private static NavigateParams navigateParams;

        /// <summary>
        /// Private, so the class is only used through its static members.
        /// </summary>
        private NewsPageNavigationHelper()
        {
        }

        /// <summary>
        /// Id means different things per type: a news url for normal, video, topic and VideoCls
        /// news, a slide url for picture news, and an English topic title for personal topics.
        /// </summary>
        public static void Navigate(NewsContentType newsType, string Id)
        {
            // Unsupported types fail here with ArgumentException, before any navigation starts.
            navigateParams = NavigateParams.GenerateParams(newsType, Id);
            NavigateTo();
        }

        private static void NavigateTo()
        {
            switch (navigateParams.ContentType)
            {
                case NewsContentType.Normal:
                    NavigationHelper.Navigate(typeof(NewsDetailsPage), navigateParams.NewsUrl);
                    break;
                case NewsContentType.Slide:
                    NavigationHelper.Navigate(typeof(PicturesNewsPage), navigateParams.SlideParams);
                    break;
                case NewsContentType.Video:
                    NavigationHelper.Navigate(typeof(VideoNewsDetailsPage), navigateParams.NewsUrl);
                    break;
                case NewsContentType.Topic:
                    // Topic, PersonalTopic and VideoCls open the same page, told apart only by
                    // Type. PersonalTopic passes TopicTitleEn, while the other two pass NewsUrl.
                    NavigationHelper.Navigate(typeof(TopicNewsPage), new TopicNewsPage.PageParams { Type = NewsContentType.Topic, Param = navigateParams.NewsUrl });
                    break;
                case NewsContentType.PersonalTopic:
                    NavigationHelper.Navigate(typeof(TopicNewsPage), new TopicNewsPage.PageParams { Type = NewsContentType.PersonalTopic, Param = navigateParams.TopicTitleEn });
                    break;
                case NewsContentType.VideoCls:
                    NavigationHelper.Navigate(typeof(TopicNewsPage), new TopicNewsPage.PageParams { Type = NewsContentType.VideoCls, Param = navigateParams.NewsUrl });
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        //区分不同导航方式的参数实体
        public class NavigateParams
        {
            /// <summary>
            /// Only the field that matches ContentType is filled. The other fields stay null.
            /// </summary>
            public NewsContentType ContentType;
            public string NewsUrl; //普通新闻和视频新闻
            public PicturesNewsPage.InitParams SlideParams; //组图新闻参数
            public string TopicTitleEn; //话题新闻


            public static NavigateParams GenerateParams(NewsContentType newsType, string Id)
            {
                return GetParamsByNewsType(newsType, Id);
            }

            private static NavigateParams GetParamsByNewsType(NewsContentType newsType, string Id)
            {
                NavigateParams p = null;
                switch (newsType)
                {
                    case NewsContentType.Normal:
                    case NewsContentType.Video:
                    case NewsContentType.Topic:
                    case NewsContentType.VideoCls:
                        // These four types use the id unchanged as NewsUrl.
                        p = new NavigateParams { ContentType = newsType, NewsUrl = Id };
                        break;
                    case NewsContentType.Slide:
                        p = new NavigateParams { ContentType = newsType, SlideParams = GetSlideParams(Id) };
                        break;
                    case NewsContentType.PersonalTopic:
                        p = new NavigateParams { ContentType = newsType, TopicTitleEn = Id };
                        break;
                    default:
                        throw new ArgumentException("参数错误");
                }

                return p;
            }

            /// <summary>
            /// Takes the first path segment holding both "slide" and "_", drops everything from its
            /// first '.', and splits the rest on '_'. The last two pieces are the sid and the album
            /// id. If no segment matches, segments stays empty and segments[0] throws.
            /// </summary>
            private static PicturesNewsPage.InitParams GetSlideParams(string url)
            {
                var items = url.Split('/');
                IList<string> segments = new List<string>();
                foreach (var item in items)
                {
                    if (item.Contains("slide") && item.Contains("_"))
                    {
                        segments = item.Split('.');
                        break;
                    }
                }
                // For example, segment "slide_12_345.html" gives "slide_12_345", then pieces
                // ["slide","12","345"], so Sid is "12" and AlbumId is "345".
                var strings = segments[0].Split('_');
                var sid = strings[strings.Length - 2];
                var albumid = strings[strings.Length - 1];
                return new PicturesNewsPage.InitParams { Sid = sid, AlbumId = albumid };
            }

        }
    }
}
