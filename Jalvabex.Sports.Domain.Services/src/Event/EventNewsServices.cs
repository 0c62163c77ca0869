/*
 * Fetches one page of event news from the match-event service and maps each feed entry into the
 * app's common NewsListItem model. LoadEventNews awaits the remote call, then walks
 * result.Data.Feed.Data and converts each entry through MatchNewsDTOToCommonNews. Category codes
 * "1", "2" and "3" mark an item as text, live or video. Only video entries parse the extra
 * VideoInfo JSON into a Video. A failed JSON parse gives the type's default value instead of an
 * exception.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Jalvabex.Sports.Common.InversionofControl;
using Newtonsoft.Json;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.News.Details;
using Jalvabex.Sports.Server.Services.MatchEvent;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.Server.DTO.Event.News;
namespace Jalvabex.Sports.Domain.Services.Event
{
    public class EventNewsServices
    {
        private IMatchEventServices rest = Ioc<IMatchEventServices>.Create();

        public async Task<List<NewsListItem>> LoadEventNews(string eventId, string lastNewsTime, string pageSize)
        {
            EventNewsResultDTO result = await rest.LoadEventNewsList(eventId, lastNewsTime, pageSize);
            List<NewsListItem> newsList = new List<NewsListItem>();
            // When Data is null, the caller gets an empty list rather than null.
            if (result.Data != null)
            {
                for (int i = 0; i < result.Data.Feed.Data.Length; i++)
                {
                    NewsListItem item = MatchNewsDTOToCommonNews(result.Data.Feed.Data[i]);
                    newsList.Add(item);
                }
            }
            return newsList;
        }

        private NewsListItem MatchNewsDTOToCommonNews(EventNewsItemDTO dto)
        {
            NewsListItem item = new NewsListItem();
            item.Comment = new Comment { TotalCount = Convert.ToInt64(dto.CommentShow) };
            item.Title = dto.Title;
            item.CreatedateTime = dto.Ctime.ToString();
            item.Image = dto.Img.Url;
            item.Url = dto.Url;

            // Any other category code leaves ContentType at its default and sets no Video.
            switch (dto.Categoryid)
            {
                case "1":
                    item.ContentType = NewsContentType.Text;
                    break;
                case "2":
                    item.ContentType = NewsContentType.Live;
                    break;
                case "3":
                    item.ContentType = NewsContentType.Video;
                    // VideoInfo is turned into a string and parsed here. The check below covers
                    // both a missing VideoInfo and a parse that returned default.
                    EventNewsVideoDTO video = ConverterExtraJsonToModel<EventNewsVideoDTO>(Convert.ToString(dto.VideoInfo));

                    if (dto.VideoInfo != null && video != null)
                    {
                        item.Video = new Video
                        {
                            PlayTimes = video.PlayCount.ToString(),
                            VideoLength = video.VideoLength.ToString(),
                            VideoType = video.VideoType
                        };
                    }
                    break;
            }

            return item;
        }

        /// <summary>
        /// Wraps Json.NET deserialization so that any exception yields default(T), which is null
        /// for reference types, and the caller checks for that instead of catching.
        /// </summary>
        private T ConverterExtraJsonToModel<T>(string extraString)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(extraString);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
