// Stand-in for Windows.Networking.Connectivity in the net10.0 build: there is an internet
// connection profile while a network interface other than loopback is up.
using System.Net.NetworkInformation;

namespace Windows.Networking.Connectivity
{
    public sealed class ConnectionProfile
    {
        internal ConnectionProfile()
        {
        }
    }

    public static class NetworkInformation
    {
        public static ConnectionProfile GetInternetConnectionProfile()
        {
            return NetworkInterface.GetIsNetworkAvailable() ? new ConnectionProfile() : null;
        }
    }
}
