/*
 * Get, Post and Download all go through Send, which builds a new handler and HttpClient for each
 * call, uses GET or POST depending on whether content is given, buffers the body, and turns
 * failures into exceptions. Each caller then reads the buffered body and disposes the response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Jalvabex.Sports.Server.Common.CustomExceptions;

namespace Jalvabex.Sports.Server.Common
{
    /// <summary>
    /// The HTTP client under every server call. A failed call surfaces as a NetworkBroken
    /// exception: Canceled for a timeout, NotFound2 when the server cannot be reached, Weird for
    /// an error reply.
    /// </summary>
    internal class CommonClient : ICommonClient
    {
        /// <summary>
        /// Copied into every new HttpClient in Send, so a change applies from the next call on.
        /// </summary>
        public TimeSpan TimeOut { get; set; } = new TimeSpan(0, 0, 20);

        public async Task<string> Get(string url, bool isGzip = false)
        {
            using (var response = await Send(url, null, isGzip))
            {
                return await response.Content.ReadAsStringAsync();
            }
        }

        public async Task<string> Post(string url, IDictionary<string, string> requestParam)
        {
            // The dictionary becomes a form-urlencoded body, and passing non-null content is what
            // makes Send use POST.
            using (var response = await Send(url, new FormUrlEncodedContent(requestParam), false))
            {
                return await response.Content.ReadAsStringAsync();
            }
        }

        public async Task<Stream> Download(string url)
        {
            using (var response = await Send(url, null, false))
            {
                var stream = new MemoryStream();
                await response.Content.CopyToAsync(stream);
                // Rewound so the caller reads from the start; the copy stays usable after the
                // response is disposed.
                stream.Position = 0;
                return stream;
            }
        }

        /// <summary>
        /// GET when there is no content, else POST; the reply is read whole within the timeout.
        /// </summary>
        private async Task<HttpResponseMessage> Send(string url, HttpContent content, bool isGzip)
        {
            var handler = new HttpClientHandler();
            if (isGzip)
            {
                // Only Get can ask for this; Post and Download always pass false.
                handler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            }
            using (var client = new HttpClient(handler) { Timeout = TimeOut })
            {
                HttpResponseMessage response;
                try
                {
                    response = content == null ? await client.GetAsync(url) : await client.PostAsync(url, content);
                    // Buffering here keeps the body readable after this using disposes the client.
                    await response.Content.LoadIntoBufferAsync();
                }
                catch (OperationCanceledException)
                {
                    throw new NetworkBrokenCanceledException();
                }
                catch (HttpRequestException)
                {
                    throw new NetworkBrokenNotFound2Exception();
                }
                // A status such as 404 or 500 disposes the response before throwing, so callers
                // only ever receive successful responses.
                if (!response.IsSuccessStatusCode)
                {
                    response.Dispose();
                    throw new NetworkBrokenWeirdException();
                }
                return response;
            }
        }
    }
}
