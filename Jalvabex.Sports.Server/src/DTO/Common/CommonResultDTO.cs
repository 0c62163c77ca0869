/*
 * Maps a JSON reply down to its "status" object only; Newtonsoft.Json skips every other key by
 * default.
 */
using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO.Common
{
    public class CommonResultDTO
    {
        [JsonProperty("status")]
        public Status Status { get; set; }
    }
}
