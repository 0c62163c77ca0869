using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.Cache;
using Jalvabex.Sports.Server.Common.CustomExceptions;
using Jalvabex.Sports.Server.Common.Imp;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.Common;
using Xunit;

namespace Jalvabex.Sports.Tests
{
    /// <summary>
    /// Answers every call with the same text and keeps the URLs it was asked for.
    /// </summary>
    class RecordingClient : ICommonClient, ICommonClientFactory
    {
        /// <summary>
        /// Default reply is a status block with code 0 and an empty msg; tests that need an error
        /// code or a non-JSON body overwrite it before calling.
        /// </summary>
        public string Reply = "{\"result\":{\"status\":{\"code\":0,\"msg\":\"\"}}}";

        /// <summary>
        /// Create returns this same instance, so every client built from it appends to this one
        /// list in call order, and tests read entries by position.
        /// </summary>
        public List<string> Urls = new List<string>();

        public TimeSpan TimeOut { get; set; }

        public ICommonClient Create()
        {
            return this;
        }

        public Task<string> Get(string url, bool isGzip = false)
        {
            Urls.Add(url);
            return Task.FromResult(Reply);
        }

        public Task<string> Post(string url, IDictionary<string, string> requestParam)
        {
            // Only the form keys are recorded, joined by "&", so a test can check which fields
            // were posted without depending on their values.
            Urls.Add(url + " " + string.Join("&", requestParam.Keys));
            return Task.FromResult(Reply);
        }

        public Task<Stream> Download(string url)
        {
            throw new NotSupportedException();
        }
    }

    public class ClientTests
    {
        /// <summary>
        /// xUnit makes a new ClientTests for each test, so each test starts with an empty Urls list
        /// and the default Reply.
        /// </summary>
        RecordingClient server = new RecordingClient();

        ClientImp Client()
        {
            // Each call builds a new ClientImp, but all of them share the one recording server;
            // the cache test keeps a single instance instead.
            return new ClientImp(server, Ioc<IJsonVerifyer>.Create(), null);
        }

        static RestRequest Request(object page, bool isCache = false)
        {
            // The parameters are added page first, then len, which is the order the expected URLs
            // and form keys follow.
            return new RestRequest
            {
                Url = "http://platform.newsportal.example/news",
                ParamDic = new Dictionary<string, object> { { "page", page }, { "len", 20 } },
                IsCache = isCache
            };
        }

        [Fact]
        public async Task GetUrlCarriesTheParametersAndACacheBusterUnlessCached()
        {
            await Client().Message<string>(Request(2));
            await Client().Message<string>(Request(3, isCache: true));

            // An uncached GET puts "&" after every parameter and then adds CacheParam with a
            // 36-character hex-and-hyphen value, e.g. page=2&len=20&CacheParam=<value>&. The
            // cached request stops after len=20&.
            Assert.Matches("^http://platform.newsportal.example/news\\?page=2&len=20&CacheParam=[0-9a-f-]{36}&$", server.Urls[0]);
            Assert.Equal("http://platform.newsportal.example/news?page=3&len=20&", server.Urls[1]);
        }

        [Fact]
        public async Task GetRejectsANullValueAndAUrlEndingInAQuestionMark()
        {
            await Assert.ThrowsAsync<ArgumentException>(() => Client().Message<string>(Request(null)));
            var request = Request(1);
            request.Url += "?";
            await Assert.ThrowsAsync<ArgumentException>(() => Client().Message<string>(request));
            // Neither invalid request reached the server.
            Assert.Empty(server.Urls);
        }

        [Fact]
        public async Task PostSendsTheParametersAsAFormAgainAfterAFailure()
        {
            var request = Request(1);
            request.Type = RestRequestType.Post;
            request.IsVerify = true;
            server.Reply = "{\"result\":{\"status\":{\"code\":3,\"msg\":\"busy\"}}}";
            await Assert.ThrowsAsync<RestServiceException<FaultBase>>(() => Client().Message<string>(request));

            server.Reply = "{\"result\":{\"status\":{\"code\":0,\"msg\":\"\"}}}";
            await Client().Message<string>(request);

            // Urls[1] is the successful resend. Its form carried CacheParam as a third key, yet
            // ParamDic still holds only page and len afterwards, so the same request object can be
            // sent again.
            Assert.Equal("http://platform.newsportal.example/news page&len&CacheParam", server.Urls[1]);
            Assert.Equal(2, request.ParamDic.Count);
        }

        [Fact]
        public async Task AVerifiedReplyWithAnErrorCodeThrowsWithItsMessage()
        {
            server.Reply = "{\"result\":{\"status\":{\"code\":3,\"msg\":\"no such news\"}}}";
            var request = Request(1);

            // Without IsVerify, an error code is simply part of the parsed reply and no exception
            // is thrown.
            var reply = await Client().Message<JsonResponse<CommonResultDTO>>(request);
            Assert.Equal(3, reply.Result.Status.Code);

            request.IsVerify = true;
            var error = await Assert.ThrowsAsync<RestServiceException<FaultBase>>(() => Client().Message<JsonResponse<CommonResultDTO>>(request));
            Assert.Equal("no such news", error.Message);
        }

        [Fact]
        public async Task AReplyThatIsNotJsonKeepsTheRawText()
        {
            server.Reply = "<html>busy</html>";

            var error = await Assert.ThrowsAsync<ParseJsonException>(() => Client().Message<JsonResponse<CommonResultDTO>>(Request(1)));

            // The exception keeps the unparsed reply text so callers can still inspect it.
            Assert.Equal("<html>busy</html>", error.Json);
        }

        [Fact]
        public async Task ACachedRequestIsAnsweredOnceForTheSameParameters()
        {
            var client = Client();

            var first = await client.Message<JsonResponse<CommonResultDTO>>(Request(1, isCache: true));
            var again = await client.Message<JsonResponse<CommonResultDTO>>(Request(1, isCache: true));
            await client.Message<JsonResponse<CommonResultDTO>>(Request(2, isCache: true));

            // The repeated page-1 request returns the very same object without another call, so
            // only page 1 and page 2 reach the server, giving a count of 2.
            Assert.Same(first, again);
            Assert.Equal(2, server.Urls.Count);
        }
    }
}
