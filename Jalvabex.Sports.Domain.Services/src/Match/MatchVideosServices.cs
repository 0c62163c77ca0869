/*
 * Fetches the video list for a live cast from the match REST service and maps each video DTO into
 * the shared news list item, marked with the Video content type. Items keep the order the server
 * returned them in.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.News.Details;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.Server.DTO.Match.Videos;
using Jalvabex.Sports.Server.Services.Match;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match
{
	public class MatchVideosServices
    {
        IMatchRestServices rest = Ioc<IMatchRestServices>.Create();

        /// <summary>
        /// 从服务器读取比赛视频列表
        /// </summary>
        public async Task<List<NewsListItem>> LoadVideoList(string livecastId, string videourl,string ifRotateVideo)
        {
            MatchVideosResultDTO result = await rest.LoadMatchVideos(livecastId, videourl, ifRotateVideo);
            List<NewsListItem> itemlist = new List<NewsListItem>();
            // An empty Data array yields an empty list.
            for (int i = 0; i < result.Data.Length; i++)
            {
                NewsListItem item = MatchVideoDTOToCommonNews(result.Data[i]);
                itemlist.Add(item);
            }
            return itemlist;
        }

        private NewsListItem MatchVideoDTOToCommonNews(MatchVideoItemDTO dto)
        {
            // Hot and TimeLength are turned into strings for the Video fields, Desc becomes the
            // summary, and the comment count goes into a new Comment object.
            return new NewsListItem
            {
                Title = dto.Title,
                Image = dto.Imagelink,
                Sammary = dto.Desc,
                Url = dto.Href,
                Comment = new Comment
                {
                    TotalCount = dto.Comment,
                },
                Video = new Video
                {
                    PlayTimes = dto.Hot.ToString(),
                    VideoLength = dto.TimeLength.ToString(),
                    VideoType = dto.VideoType,
                },

                ContentType = Domain.News.NewsContentType.Video,
            };
        }
    }
}
