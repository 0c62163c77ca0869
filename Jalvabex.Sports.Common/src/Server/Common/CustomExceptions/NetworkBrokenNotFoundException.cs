/*
 * Thrown by NetworkHelper.EnsureNetworkAvailable when no internet connection profile exists.
 */
namespace Jalvabex.Sports.Server.Common.CustomExceptions
{
    public class NetworkBrokenNotFoundException : NetworkBrokenException
    {
        public NetworkBrokenNotFoundException() { }
    }
}
