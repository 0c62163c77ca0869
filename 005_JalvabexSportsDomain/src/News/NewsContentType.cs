namespace Jalvabex.Sports.Domain.News
{
    /// <summary>
    /// Values are explicit and not contiguous; OtherType 999 sits outside the range the others use.
    /// </summary>
    public enum NewsContentType
    {
        OtherType = 999,
        //普通新闻类型
        NormalType = 0,

        //视频新闻
        VideoType = 2,

        //组图新闻
        SlideType = 3,

        //专题新闻
        TopicType = 108,

        //视频摘要新闻
        VideoCollectionType = 101,

        //博客微博
        BlogType = 4
    }
}
