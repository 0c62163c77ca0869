/*
 * Pairs comment counts with their news item for one grouplist entry.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    public class GroupListDTO
    {
        [JsonProperty("count")]
        public NewsCommentCountDTO Count { set; get; }

        [JsonProperty("news")]
        public BelongsNewsDTO News { set; get; }
    }
}
