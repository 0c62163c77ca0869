using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO
{
    /// <summary>
    /// Status of a reply; code 0 is the only success.
    /// </summary>
    public class Status
    {
        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }
    }
}
