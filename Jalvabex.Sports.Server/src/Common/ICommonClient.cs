using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Server.Common
{
    public interface ICommonClientFactory
    {
        ICommonClient Create();
    }
    public interface ICommonClient
    {
        TimeSpan TimeOut { get; set; }
        /// <summary>
        /// The gzip flag defaults to false, so callers must opt in to a gzip response.
        /// </summary>
        Task <string> Get(string url, bool isGzip=false);
        Task <string> Post(string url, IDictionary<string, string> requestParam);
        Task <Stream> Download(string url);
    }
}
