/*
 * Loads sports news from remote HTTP endpoints and maps the JSON results into the domain models
 * the app shows: headline lists, video collections, topic lists, picture albums and full article
 * details. Each public method builds a parameter dictionary and wraps it in a RestRequest whose
 * URL is built from BaseUrl. It awaits ClientProvider.Message for a typed DTO and passes the
 * response status code and message to ClientProvider.Verify. Only then does it hand the DTO to one
 * of the overloaded ConvertDtoToModel methods. The only state shared across calls is the AppKey
 * constant, so instances hold nothing between requests.
 */
namespace Jalvabex.Sports.Server.Services.News.Imp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Jalvabex.Sports.Server.Common;
    using Jalvabex.Sports.Server.Common.RequestModel;
    using Jalvabex.Sports.Server.DTO;
    using Jalvabex.Sports.Server.DTO.News.Details;
    using Jalvabex.Sports.Server.DTO.News.Pics;
    using Jalvabex.Sports.Server.DTO.News.ResultList;
    using Jalvabex.Sports.Server.DTO.News.TopicNews;
    using Jalvabex.Sports.Server.DTO.News.VideoCollection;
    using Jalvabex.Sports.Domain.News;
    using Jalvabex.Sports.Domain.News.Details;
    using Jalvabex.Sports.Domain.News.NewsList;
    using Jalvabex.Sports.Domain.News.Pic;

    /// <summary>
    /// Stateless implementation of INewsRestServices, where each request method does its own
    /// request building, status check and DTO-to-model conversion.
    /// </summary>
    public class NewsRestServices : INewsRestServices
    {
        /// <summary>
        /// Sent as the app_key parameter by every request method except LoadNewsPicsAsync, which
        /// targets BaseUrl.ApiUrl and sends no key.
        /// </summary>
        private const string AppKey = "YOUR_APP_KEY";

        /// <summary>
        /// Requests one page of the important-news feed, with len items per page and 20 by default.
        /// </summary>
        public async Task<IList<NewsListItem>> LoadNewsListAsync(int page, int len = 20,string newsType="")
        {
            // A null or empty newsType is replaced by the fixed type list "0,2,3,101,108", so the
            // server always receives a news_type value.
            var paramDic = new Dictionary<string, object>
            {
                {"app_key",AppKey},
                {"pid", 29},
                {"page", page},
                {"len", len},
                {"news_type",string.IsNullOrEmpty(newsType
                    )?"0,2,3,101,108":newsType}
            };
            var request = new RestRequest
            {
                Url = BaseUrl.Site + "news_client/important_v2",
                ParamDic = paramDic,
            };
            var httpRes =
              await ClientProvider.Message<JsonResponse<ResultListDTO>>(request);
            // Verify gets the status from inside the JsonResponse wrapper's Result before any
            // conversion, so conversion only runs once this call has returned.
            ClientProvider.Verify(httpRes.Result.Status.Code, httpRes.Result.Status.Msg);
           // Resolves to the static ResultListDTO overload, which may put a banner entry ahead of
           // the ordinary items.
           return ConvertDtoToModel(httpRes.Result);
        }

        /// <summary>
        /// Fetches the videos linked to the page at newsUrl, and every one comes back typed as
        /// Video.
        /// </summary>
        public async Task<IList<NewsListItem>> LoadVideoCollectionListAsync(string newsUrl)
        {
            var paramDic = new Dictionary<string, object>
            {
                {"app_key",AppKey},
                {"url", newsUrl}
            };
            var request = new RestRequest
            {
                Url = BaseUrl.Site + "premierleague/videolist",
                ParamDic = paramDic,
            };
            var httpRes =
               await ClientProvider.Message<JsonResponse<VideoCollectionResultDTO>>(request);
            ClientProvider.Verify(httpRes.Result.Status.Code, httpRes.Result.Status.Msg);
            // Only the Results array is passed on, so a null or empty array yields an empty list
            // rather than an exception in the converter.
            return ConvertDtoToModel(httpRes.Result.Results);
        }
        /// <summary>
        /// Fetches one page of sports-channel news filtered by the cat_1 category value topicType.
        /// </summary>
        public async Task<IList<NewsListItem>> LoadTopicNewsListAsync(int page, string topicType)
        {
            var paramDic = new Dictionary<string, object>
            {
                {"app_key",AppKey},
                {"channel", "sports"},
                {"cat_1", topicType},
                {"show_num", ""},
                {"show_all", 1},
                {"format", "json"},
                {"page", page},
            };
            var request = new RestRequest
            {
                Url = BaseUrl.Site + "news/news_list",
                ParamDic = paramDic,
            };
            var httpRes =
              await ClientProvider.Message<JsonResponse<TopicNewsResultDTO>>(request);
            // The topic DTO exposes its status through a lower-case status member, unlike the
            // Status used by the headline and video responses.
            ClientProvider.Verify(httpRes.Result.status.Code, httpRes.Result.status.Msg);
            return ConvertDtoToModel(httpRes.Result);
        }

        /// <summary>
        /// Loads the album metadata and up to 300 images for the album identified by sid and
        /// albumId.
        /// </summary>
        public async Task<PictureNews> LoadNewsPicsAsync(string sid, string albumId)
        {
            var paramDic = new Dictionary<string, object>
            {
                {"format", "json"},
                {"sid", sid},
                {"album_id", albumId},
                {"size", "img"},
                {"num", 300},
            };
            var request = new RestRequest
            {
                Url = BaseUrl.ApiUrl + "image",
                ParamDic = paramDic,
            };
            // This endpoint's response is read directly as NewsPicsDTO with no JsonResponse
            // wrapper, so the status comes straight off the DTO.
            var httpRes =  await ClientProvider.Message<NewsPicsDTO>(request);
            ClientProvider.Verify(httpRes.Status.Code, httpRes.Status.Msg);
            return ConvertDtoToModel(httpRes);
        }

        /// <summary>
        /// Fetches the article at newsUrl, asking only for the fields listed, and returns one
        /// NewsDetail per entry in the response's data collection.
        /// </summary>
        public async Task<List<NewsDetail>> LoadNewsDetailAsync(string newsUrl)
        {
            var paramDic = new Dictionary<string, object>
            {
                {"app_key",AppKey},
                {"url", newsUrl},
                {"fields",  "createdatetime,title,short_title,media,subject,column,author,content,images,video,comment,weibo,related_news" },
                {"format",  "json"},
            };

            var request = new RestRequest
            {
                Url = BaseUrl.Site + "news/news",
                ParamDic = paramDic,
                Type = RestRequestType.Get, 
            };
            var result = await ClientProvider
                .Message<JsonResponse<NewsDetailDTO>>(request);
            ClientProvider.Verify(result.Result.status.Code, result.Result.status.Msg);
            var newsDtos = result.Result.data;
            // Each entry goes through the NewsDTO overload, so output order matches the response
            // order.
            return newsDtos.Select(news=> ConvertDtoToModel(news)).ToList();
        }

        /// <summary>
        /// Turns the headline response into a flat list in which a banner carousel, when present,
        /// is a single leading item. Example: two result groups holding 3 banners and 10 stories
        /// produce 11 items, where the first item carries the 3 banners in BannerSource. With any
        /// group count other than two, only Results[0] is read, and it is treated entirely as
        /// ordinary stories.
        /// </summary>
        private static IList<NewsListItem> ConvertDtoToModel(ResultListDTO dto)
        {
            IList<NewsListItem> resultListItem = new List<NewsListItem>();
            if (dto.Results == null)
            {
                // A missing Results array is reported as an ArgumentException instead of an empty
                // list.
                throw new ArgumentException("获取数据失败");
            }
            ResultListItemDTO[] bannerData = null;
            ResultListItemDTO[] newsListData = null;
            if (dto.Results != null && dto.Results.Length == 2)
            {
                bannerData = dto.Results[0].ResultsItemList;
                newsListData = dto.Results[1].ResultsItemList;
            }
            else
            {
                newsListData = dto.Results[0].ResultsItemList;
            }
            if (bannerData != null)
            {
                var banners = bannerData.Select(GetNewsListItemModel).ToList();
                // All banners are packed into one NewsListItem so the list UI can render them as
                // one entry at the top.
                resultListItem.Add(new NewsListItem { BannerSource = banners });
            }
            if (newsListData != null)
            {
                foreach (var item in newsListData)
                {
                    resultListItem.Add(GetNewsListItemModel(item));
                }
            }
            return resultListItem;
        }

        /// <summary>
        /// Maps each video DTO field by field. The server's hot value becomes PlayTimes and
        /// time_length becomes VideoLength.
        /// </summary>
        private IList<NewsListItem> ConvertDtoToModel(VideoCollectionListDTO[] dto)
        {
            IList<NewsListItem> resultListItem = new List<NewsListItem>();
            if (dto == null || dto.Length <= 0)
            {
                return resultListItem;
            }
            foreach (var dtoV in dto)
            {
                resultListItem.Add(new NewsListItem
                {
                    Id = dtoV.newsid,
                    Title = dtoV.title,
                    Url = dtoV.href,
                    Image = dtoV.imagelink,
                    ContentType = NewsContentType.Video,
                    CreatedateTime = dtoV.pubdate,
                    Video = new Video
                    {
                        VideoType = dtoV.video_type,
                        PlayTimes = dtoV.hot,
                        VideoLength = dtoV.time_length,
                    }
                });
            }
            return resultListItem;
        }
        /// <summary>
        /// Maps topic news items in order, returning an empty list when data is null or empty.
        /// </summary>
        private IList<NewsListItem> ConvertDtoToModel(TopicNewsResultDTO topicNewsResultDTO)
        {
            IList<NewsListItem> resultListItem = new List<NewsListItem>();
            List<TopicNewsResultItemDTO> datas = topicNewsResultDTO.data; 
            if (datas == null || datas.Count <=0)
            {
                return resultListItem;
            }
            foreach (var dtoV in datas)
            {
                resultListItem.Add(new NewsListItem
                {
                    Id = dtoV.id, 
                    Title = dtoV.title,
                    Url = dtoV.url,
                    Image = string.IsNullOrEmpty(dtoV.img)?"ms-appx:///Assets/Images/News/new_pic_small.png":dtoV.img,
                    ContentType = GetTopicNewsContentType(dtoV),
                    CreatedateTime = dtoV.createtime
                });
            }
            return resultListItem;
        }

        private NewsContentType GetTopicNewsContentType(TopicNewsResultItemDTO item)
        {
            var mediaType = item.media_type;
            var url = item.url;
            var contenttype = NewsContentType.Text;
            if ("sp".Equals(mediaType))
            {
                contenttype = NewsContentType.Video;
            }
            else if (url.StartsWith("http://slide"))
            {
                contenttype = NewsContentType.Slide;
            }
            else if (url.StartsWith("http://blog"))
            {
                contenttype = NewsContentType.Text;
            }
            return contenttype;
        }

        /// <summary>
        /// Copies the detail DTO into a NewsDetail, building Images, Video and Comment as new
        /// objects rather than reusing DTO instances.
        /// </summary>
        private static NewsDetail ConvertDtoToModel(NewsDTO dto)
        {
            var newsDetail = new NewsDetail();
            newsDetail.Id = dto.Id;
            newsDetail.ContentType = GetNewsContentType(dto.ContentType);
            newsDetail.Url = dto.Url;
            newsDetail.CreatedateTime = dto.CreatedateTime;
            newsDetail.Title = dto.Title;
            newsDetail.Media = dto.Media;
            newsDetail.Column = dto.Column;
            newsDetail.Content = dto.Content;
            foreach (var image in dto.Images)
            {
                // The Images list is created on the first image only, so an article with no images
                // leaves Images null rather than empty.
                if (newsDetail.Images == null)
                {
                    newsDetail.Images = new List<Thumb>();
                }
                var thumb = new Thumb();
                thumb.Url = image.Url;
                thumb.Title = image.Title;
                thumb.Height = image.Height;
                thumb.Width = image.Width;
                newsDetail.Images.Add(thumb);
            }
            // Only Url and AndroidUrl are copied here, unlike GenerateVideoType, which also
            // carries length, type and play count.
            newsDetail.Video = new Video
            {
                Url = dto.Video.Url,
                AndroidUrl = dto.Video.AndroidUrl,
            };
            newsDetail.Comment = new Comment
            {
                HasComment = dto.Comment.Comment.Trim().Equals("yes"),
                CommentId = dto.Comment.CommentId,
                TotalCount = dto.Comment.TotalCount,
                QreplyCount = dto.Comment.QreplyCount,
                ShowCount = dto.Comment.ShowCount
            };
            return newsDetail;
        }
        /// <summary>
        /// Builds a PictureNews whose Album is always set from dto.Album.
        /// </summary>
        private static PictureNews ConvertDtoToModel(NewsPicsDTO dto)
        {
            PictureNews picNews = new PictureNews();
            var album = new Album
            {
                Id = dto.Album.Id,
                Sid = dto.Album.Sid,
                Name = dto.Album.Name,
                ShortName = dto.Album.ShortName,
                Url = dto.Album.Url,
                ImgUrl = dto.Album.ImgUrl,
                CreateTime = dto.Album.CreateTime,
                ImgCount = dto.Album.ImgCount,
                Source = dto.Album.Source,
                CmntUrl = dto.Album.CmntUrl,
                Level = dto.Album.Level,
                Category = dto.Album.Category,
                ShortIntro = dto.Album.ShortIntro,
                Intro = dto.Album.Intro,
            };
            picNews.Album = album;
            // Images stays unset unless the response holds at least one item, in which case the
            // array keeps the server's order and length.
            if (dto.Data != null && dto.Data.item != null && dto.Data.item.Length > 0)
            {
                var images = new ImageItem[dto.Data.item.Length];
                for (int i = 0; i < dto.Data.item.Length; i++)
                {
                    var imageDTO = dto.Data.item[i];
                    images[i] = new ImageItem
                    {
                        Id = imageDTO.Id,
                        Title = imageDTO.Title,
                        Url = imageDTO.Url,
                        Width = imageDTO.Width,
                        Height = imageDTO.Height,
                        Intro = imageDTO.Intro,
                        ShortIntro = imageDTO.ShortIntro,
                        ImgUrl = imageDTO.ImgUrl,
                        Source = imageDTO.Source,
                        CreateTime = imageDTO.CreateTime,
                    };
                }
                picNews.Images = images;
            }
            return picNews;
        }
        /// <summary>
        /// Maps the server's content-type string case-insensitively, so "Video" and "video" both
        /// give Video. The server value "slide" becomes Image here, while the topic path uses
        /// Slide. "102", "103", "106", "107" and any unlisted value all fall through to Empty.
        /// </summary>
        private static NewsContentType GetNewsContentType(string type)
        {
            switch (type.ToLower())
            {
                case "text": return NewsContentType.Text;
                case "slide": return NewsContentType.Image;
                case "video": return NewsContentType.Video;
                case "101": return NewsContentType.GoalVideo;
                case "108": return NewsContentType.TopicType;
                case "102":
                case "103":
                case "106":
                case "107":                  
                default: break;
            }
            return NewsContentType.Empty;
        }
        /// <summary>
        /// Returns null for a missing video DTO, so a list item without a video keeps Video null.
        /// </summary>
        private static Video GenerateVideoType(VideoDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            return new Video
            {
                Url = dto.Url,
                AndroidUrl = dto.AndroidUrl,
                VideoLength = dto.VideoLength,
                VideoType = dto.VideoType,
                PlayTimes = dto.PlayTimes,
            };
        }
        /// <summary>
        /// Maps one headline or banner entry. Its Comment carries only TotalCount and ShowCount,
        /// and its ContentType and Video go through the shared helpers above.
        /// </summary>
        private static NewsListItem GetNewsListItemModel(ResultListItemDTO item)
        {
            return new NewsListItem()
            {
                Id = item.Id,
                Category = item.Category,
                Order = item.Order,
                Url = item.Url,
                Comment = new Comment
                {
                    TotalCount = item.Comment.TotalCount,
                    ShowCount = item.Comment.ShowCount
                },
                CommentId = item.CommentId,
                Title = item.Title,
                Content = item.Content,
                Image = item.Image,
                CreatedateTime = item.CreatedateTime,
                ChannelId = item.ChannelId,
                Sid = item.Sid,
                AlbumId = item.AlbumId,
                Images = item.Images,
                ContentType = GetNewsContentType(item.ContentType),
                Video = GenerateVideoType(item.Video),
                TitleEn = item.TitleEn,
            };
        }
    }
}
