/*
 * Checks for network connectivity through the Windows connectivity API. EnsureNetworkAvailable
 * turns a false result into NetworkBrokenNotFoundException.
 */
using Jalvabex.Sports.Server.Common.CustomExceptions;
using Windows.Networking.Connectivity;

namespace Jalvabex.Sports.Common.Network
{
    public class NetworkHelper
    {
        public static bool CheckNetworkConnecting()
        {
            // Any non-null internet connection profile counts as connected. Its connectivity level
            // is not examined.
            var profile=NetworkInformation.GetInternetConnectionProfile();
            if (profile == null)
            {
                return false;
            }
            return true;
        }
        public static void EnsureNetworkAvailable()
        {
            if(!CheckNetworkConnecting())
            {
                throw new NetworkBrokenNotFoundException();
            }
        }
    }
}
