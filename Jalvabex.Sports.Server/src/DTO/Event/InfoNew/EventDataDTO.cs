/*
 * Wraps a feed page as an int count and an array of EventItemDTO read from "list".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jalvabex.Sports.Server.DTO.Event.InfoNew
{
    public class EventDataDTO
    {
        //FEED总数
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("list")]
        public EventItemDTO[] List { get; set; }
    }
}
