/*
 * A NetworkBrokenException subtype that adds only a parameterless constructor.
 */
namespace Jalvabex.Sports.Server.Common.CustomExceptions
{
    public class NetworkBrokenCanceledException : NetworkBrokenException
    {
        public NetworkBrokenCanceledException() { }
    }
}
