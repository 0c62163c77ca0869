/*
 * Fetches news for a match or a team through the match REST service and maps each item into the
 * shared news-list model. Both loaders pass their response to LoadNews, which converts the items
 * in order through MatchNewsDTOToCommonNews. That method copies the common fields and picks a
 * content type from the item's NewsType code.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.Services.Match;
using Jalvabex.Sports.Domain.News.NewsList;
using Jalvabex.Sports.Server.DTO.Match.News;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.News.Details;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class MatchNewsServices
    {
        private IMatchRestServices rest = Ioc<IMatchRestServices>.Create();

        /// <summary>
        /// 加载赛事相关新闻
        /// </summary>
        public async Task<List<NewsListItem>> LoadMatchNews(string livecastId, string lastNewsTime, int pageSize)
        {
            // lastNewsTime acts as the paging cursor and is passed to the service unchanged
            // together with pageSize.
            var response = await rest.LoadMatchNews(livecastId, lastNewsTime, pageSize);

            // Match news and team news share one response type, so a single conversion path serves
            // both.
            return this.LoadNews(response);
        }

        /// <summary>
        /// 加载球队相关新闻
        /// </summary>
        public async Task<List<NewsListItem>> LoadTeamNews(string teamId, string lastNewsTime, int pageSize)
        {
            var response = await rest.LoadTeamNews(teamId, lastNewsTime, pageSize);

            return this.LoadNews(response);
        }


        public List<NewsListItem> LoadNews(MatchNewsResultDTO response)
        {
            var result = new List<NewsListItem>();

            // The result keeps the response order; an empty Data array yields an empty list.
            for (var i = 0; i < response.Data.Length; i++)
            {
                //添加常规新闻数据
                var commonNews = MatchNewsDTOToCommonNews(response.Data[i]);

                result.Add(commonNews);
            }

            return result;
        }

        /// <summary>
        /// 比赛新闻转换成通用新闻结构
        /// </summary>
        NewsListItem MatchNewsDTOToCommonNews(MatchNewsItemDTO dto)
        {
            // The comment count is converted to a long for the shared Comment model; the other
            // fields are copied as they are.
            var commonNews = new NewsListItem()
            {
                Comment = new Comment(){ TotalCount = Convert.ToInt64(dto.CommentCount) },
                Title = dto.Title,
                CreatedateTime = dto.PubTime,
                Image = dto.Image,
                Sammary = dto.Summary,
                Id = dto.Id,
                Url = dto.Url
            };


            // Only the codes "1", "2" and "3" set ContentType; any other code leaves it at its
            // default value.
            switch (dto.NewsType)
            {
                case "1":
                    //视频
                    commonNews.ContentType = NewsContentType.SportsVideo;

                    // Video details are optional. Without them a video item still gets its content
                    // type but no Video object.
                    if (dto.VideoInfo != null)
                    {
                        commonNews.Video = new Video()
                        {
                            PlayTimes = dto.VideoInfo.PlayTimes.ToString(),
                            VideoLength = dto.VideoInfo.TimeLength.ToString()
                        };
                    }

                    break;

                case "2":
                    //图文现场
                    commonNews.ContentType = NewsContentType.SportsPicWithNews;

                    break;

                case "3":
                    //纯文本
                    commonNews.ContentType = NewsContentType.CommonText;

                    break;
            }

            return commonNews;
        }
    }
}
