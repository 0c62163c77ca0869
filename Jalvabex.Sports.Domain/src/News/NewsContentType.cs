/*
 * Maps news content to numeric type codes. Many names alias one value, so each alias parses to the
 * same member as its group's main name.
 */
namespace Jalvabex.Sports.Domain.News
{
    public enum NewsContentType
    {
        /// <summary>
        /// OtherType and Empty are both 999, so either name stands for the same code.
        /// </summary>
        OtherType = 999,
        Empty = OtherType,

        //普通新闻类型
        NormalType = 0,
        /// <summary>
        /// These aliases are all equal to 0, so Enum.ToString may return any of them.
        /// </summary>
        Normal = NormalType,
        News = NormalType,
        Text = NormalType,
        CommonText = NormalType,
        SportsPicWithNews = NormalType,
        Live = NormalType,

        //视频新闻
        VideoType = 2,
        Video = VideoType,
        SportsVideo = VideoType,

        //组图新闻
        SlideType = 3,
        Slide = SlideType,
        Image = SlideType,

        //专题新闻
        TopicType = 108,
        Topic = TopicType,
        Special = TopicType,
        TopicPhotoCls = TopicType,

        //视频摘要新闻
        VideoCollectionType = 101,
        VideoAlbum = VideoCollectionType,
        GoalVideo = VideoCollectionType,
        VideoCls = VideoCollectionType,

        //博客微博
        BlogType = 4,

        //个人话题：只在客户端内导航时使用，服务器没有对应的类型码
        PersonalTopic = 1000
    }
}
