/*
 * A NetworkBrokenException subtype that adds only a parameterless constructor.
 */
namespace Jalvabex.Sports.Server.Common.CustomExceptions
{
    public class NetworkBrokenNotFound2Exception : NetworkBrokenException
    {
        public NetworkBrokenNotFound2Exception() { }
    }
}
