/*
 * Holds the array of news items found under the feed's "data" key.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Event.News
{
    public class EventNewsFeedDTO
    {

        [JsonProperty("data")]
        public EventNewsItemDTO[] Data { get; set; }
    }
}
