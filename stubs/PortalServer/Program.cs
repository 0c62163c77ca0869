// Stand-in for the sports portal, comment and push servers: the command-line entry.
using System;
using Microsoft.Extensions.Hosting;

namespace Jalvabex.Sports.Stubs.Portal
{
    public static class Program
    {
        /// <summary>
        /// dotnet run --project stubs/PortalServer -- --data FILE [--urls http://127.0.0.1:5080]
        /// </summary>
        public static int Main(string[] args)
        {
            string data = null;
            string url = "http://127.0.0.1:5080";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--data")
                {
                    data = args[++i];
                }
                else if (args[i] == "--urls")
                {
                    url = args[++i];
                }
            }
            if (data == null)
            {
                Console.Error.WriteLine("usage: PortalServer --data <file> [--urls http://127.0.0.1:5080]");
                return 2;
            }
            var server = PortalServer.Start(data, url);
            Console.WriteLine("Portal stand-in listening on " + server.Url + " (use it as an HTTP proxy)");
            server.App.WaitForShutdown();
            return 0;
        }
    }
}
