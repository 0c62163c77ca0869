/*
 * Holds one video's two addresses, its length, its type and its play count, all as strings.
 * Nothing here chooses between Url and AndroidUrl, or parses the length or play count into
 * numbers.
 */
namespace Jalvabex.Sports.Domain.News.Details
{
    public class Video
    {
        /// <summary>
        /// 视频地址，flv，
        /// </summary>
        public string Url
        {
            get;
            set;
        }
        /// <summary>
        /// 视频地址，FMPEG_4
        /// </summary>
        public string AndroidUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 视频长度
        /// </summary>
        public string VideoLength
        {
            get;
            set;
        }
        /// <summary>
        /// 视频类型
        /// </summary>
        public string VideoType
        {
            get;
            set;
        }
        /// <summary>
        /// 视频播放次数
        /// </summary>
        public string PlayTimes
        {
            get;
            set;
        }
    }
}
