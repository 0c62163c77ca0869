using Newtonsoft.Json;
using Jalvabex.Sports.Server.DTO;

namespace Jalvabex.Sports.Server.DTO.Match.Live
{
    /// <summary>
    /// 以图头条
    /// </summary>
    public class MatchLiveLinkExtraSlideDTO
    {
        /// <summary>
        /// 图片
        /// </summary>
        [JsonProperty("img_url")]
        public string ImgUrl { set; get; }
    }

    /// <summary>
    /// 文本头条
    /// </summary>
    public class MatchLiveLinkExtraNewsDTO
    {
        /// <summary>
        /// 图片
        /// </summary>
        [JsonProperty("url")]
        public string ImgUrl { set; get; }
    }

    /// <summary>
    /// 视频头条
    /// </summary>
    public class MatchLiveLinkExtraVideoDTO
    {
        /// <summary>
        /// 图片
        /// </summary>
        [JsonProperty("imagelink")]
        public string ImgUrl { set; get; }
    }
}
