using Newtonsoft.Json;

namespace Jalvabex.Sports.Server.DTO
{
    /// <summary>
    /// The envelope of every wrapped reply: {"result": …}.
    /// </summary>
    public class JsonResponse<T>
    {
        [JsonProperty("result")]
        public T Result { get; set; }
    }
}
