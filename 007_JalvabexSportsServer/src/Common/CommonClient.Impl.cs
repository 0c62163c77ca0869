namespace Jalvabex.Sports.Server.Common
{
    internal class CommonClient
    {
        /// <summary>
        /// This map is static and shared by all instances.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<string, int> switchMap;
    }
}
