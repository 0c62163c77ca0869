/*
 * Top-level reply that pairs the "status" object with an EventDataDTO read from "data".
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Event.InfoNew
{
    public class EventResultDTO
    {

        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("data")]
        public EventDataDTO Data { get; set; }
    }
}
