/*
 * Topic news reply: a status and a list of items, each with id, title, URL, image, creation time
 * and media type, bound by property name.
 */
using System.Collections.Generic;

namespace Jalvabex.Sports.Server.DTO.News.TopicNews
{
    /// <summary>
    /// 专题新闻列表结果集；名字同服务器的字段
    /// </summary>
    public class TopicNewsResultDTO
    {
        public Status status { set; get; }

        public List<TopicNewsResultItemDTO> data { set; get; }
    }

    public class TopicNewsResultItemDTO
    {
        public string id { set; get; }

        public string title { set; get; }

        public string url { set; get; }

        public string img { set; get; }

        public string createtime { set; get; }

        public string media_type { set; get; }
    }
}
