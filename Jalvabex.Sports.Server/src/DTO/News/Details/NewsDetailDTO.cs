/*
 * News detail reply: a status and a list of news items, bound by property name.
 */
using System.Collections.Generic;

namespace Jalvabex.Sports.Server.DTO.News.Details
{
    /// <summary>
    /// 新闻详情结果集；名字同服务器的字段
    /// </summary>
    public class NewsDetailDTO
    {
        public Status status { set; get; }

        public List<NewsDTO> data { set; get; }
    }
}
