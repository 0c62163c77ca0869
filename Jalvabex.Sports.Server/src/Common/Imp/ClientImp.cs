/*
 * Sends REST requests through a common client, checks the status block of each JSON reply, and
 * converts the reply to the requested type, with an in-memory cache for requests marked cacheable.
 * Message is the main entry: it consults CacheHelper, ensures the network is available, dispatches
 * to GetMessage or PostMessage, and stores the result. Unless caching is requested, GET and POST
 * add a fresh Guid under CacheParam, so the request carries a value unique to the call. That entry
 * is then removed from the caller's dictionary. Picture downloads go to the image downloader, and
 * known failures yield its fallback picture.
 */
using Newtonsoft.Json;
using Jalvabex.Sports.Common.Network;
using Jalvabex.Sports.Server.Common.Cache;
using Jalvabex.Sports.Server.Common.CustomExceptions;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.Server.Common.Imp
{
    class ClientImp : IClient, IJsonVerifyer
    {
        private ICommonClient restCommonClient;
        private ICommonClientFactory restCommonClientFactory;
        private CacheHelper cacheHelper = new CacheHelper();
        private IJsonVerifyer serverVerify;
        private IImageDownloader imageDownloader;
        public IImageDownloader ImageDownloader
        {
            get
            {
                return this.imageDownloader;
            }
        }
        public ClientImp(ICommonClientFactory restCommonClientFactory, IJsonVerifyer serverVerify, IImageDownloader imageDownloader)
        {
            this.restCommonClientFactory = restCommonClientFactory;
            // This single client, with a 20-second timeout, serves GetMessage, PostMessage and
            // Download(template, paramDic).
            this.restCommonClient = restCommonClientFactory.Create();
            this.serverVerify = serverVerify;
            restCommonClient.TimeOut = new TimeSpan(0, 0, 20);
            this.imageDownloader = imageDownloader;
        }

        public async Task<T> Message<T>(RestRequest request) where T : class
        {
            EncodingRequest(request);
            if (request.IsCache)
            {
                var cache = cacheHelper.GetCache<T>(request);
                if (cache != null)
                {
                    return cache;
                }
            }
            // This check runs only after a cache miss, so a cached result is returned even without
            // a network.
            NetworkHelper.EnsureNetworkAvailable();      
            T result;
            if (request.Type == RestRequestType.Get)
            {
                // The gzip flag reaches only GET requests.
                result = await this.GetMessage<T>(request.Url, request.ParamDic, request.IsGzip, request.IsVerify, request.IsCache);
            }
            else
            {
                result = await this.PostMessage<T>(request.Url, request.ParamDic, request.IsVerify, request.IsCache);
            }
            // The result is stored even when IsCache is false. The key omits CacheParam because it
            // was removed, but entries are read back only for cacheable requests.
            cacheHelper.AddCache(request, result);
            return result;
        }

        private void Verify(string jsonResult)
        {
            // The reply is deserialized here for its status and again in ParseResult for the
            // caller's type.
            JsonResponse<CommonResultDTO> jsonResponse = JsonConvert.DeserializeObject<JsonResponse<CommonResultDTO>>(jsonResult);
            this.Verify(jsonResponse.Result.Status.Code, jsonResponse.Result.Status.Msg);
        }

        private void EncodingRequest(RestRequest request)
        {
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<Stream> Download(RestRequest request)
        {
            NetworkHelper.EnsureNetworkAvailable();
            // isCache defaults to false here, so the URL gains a CacheParam value. A new client is
            // used so that request.TimeOut does not change the shared client's 20-second timeout.
            var url = GenerateGetUrl(request.Url, request.ParamDic);
            var client = this.restCommonClientFactory.Create();
            client.TimeOut = request.TimeOut;
            return await client.Download(url);
        }

        /// <summary>
        /// Delegates to the injected verifier, which decides whether the code is an error.
        /// </summary>
        public void Verify(int code, string errorMsg = null)
        {
            this.serverVerify.Verify(code, errorMsg);
        }

        public async Task<T> GetMessage<T>(string template, IDictionary<string, object> paramDic = null, bool isGzip = false, bool isVerify = true, bool isCache = false) where T : class
        {
            // When isCache is false, the URL includes a CacheParam Guid, so repeated calls produce
            // different URLs.
            var url = GenerateGetUrl(template, paramDic, isCache);

            string jsonResult = await this.restCommonClient.Get(url, isGzip);

            if (isVerify)
            {
                this.Verify(jsonResult);
            }

            return ParseResult<T>(jsonResult);
        }


        public async Task<T> PostMessage<T>(string url, IDictionary<string, object> paramDic = null, bool isVerify = true, bool isCache = false) where T : class
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            if (paramDic == null)
            {
                paramDic = new Dictionary<string, object>();
            }
            // The caller's dictionary gets this entry set and then removed; a failed request leaves
            // the entry behind, and a retry replaces it.
            if (!isCache)
            {
                paramDic["CacheParam"] = Guid.NewGuid().ToString();
            }
            foreach (var item in paramDic)
            {
                // A null parameter value throws here from ToString, while GenerateGetUrl raises an
                // ArgumentException for the same case.
                parameters.Add(item.Key, item.Value.ToString());
            }
            var jsonResult = await this.restCommonClient.Post(url, parameters);

            if (isVerify)
            {
                this.Verify(jsonResult);
            }
            if (!isCache)
            {
                paramDic.Remove("CacheParam");
            }
            return ParseResult<T>(jsonResult);
        }

        public async Task<Stream> Download(string template, IDictionary<string, object> paramDic = null)
        {
            var url = GenerateGetUrl(template, paramDic);
            return await this.restCommonClient.Download(url);
        }


        private T ParseResult<T>(string json) where T : class
        {
            // When T is string, the raw JSON is returned unparsed.
            if (typeof(T) == typeof(string))
            {
                return json as T;
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonReaderException jsonException)
            {
                // Only reader errors are wrapped with the offending JSON. Other Json.NET errors,
                // such as serialization mismatches, propagate unchanged.
                throw new ParseJsonException(jsonException.Message, json, jsonException);
            }
        }

        /// <summary>
        /// Generates the URL. 用get请求参数
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="paramDic">The parameter dic.</param>
        /// <returns></returns>
        private string GenerateGetUrl(string url, IDictionary<string, object> paramDic = null, bool isCache = false)
        {
            // A null dictionary is replaced by a local one, so the caller has nothing to clean up.
            if (paramDic == null)
            {
                paramDic = new Dictionary<string, object>();
            }
            if (!isCache)
            {
                paramDic["CacheParam"] = Guid.NewGuid().ToString();
            }
            string parameters = string.Empty;
            foreach (var item in paramDic)
            {
                if (item.Value == null)
                {
                    throw new ArgumentException("参数值不能是null");
                }
                // Values are URL-escaped, keys are not, and every pair ends with "&", so the URL
                // ends with "&" (or with "?" when there are no parameters).
                parameters += item.Key + "=" + Uri.EscapeDataString(item.Value.ToString()) + "&";
            }
            // The trailing "?" check runs after the loop, so it also rejects URLs when there are
            // no parameters.
            if (url.EndsWith("?"))
            {
                throw new ArgumentException("有参Get url末尾不需加问号");
            }
            if (!isCache)
            {
                paramDic.Remove("CacheParam");
            }
            return url + "?" + parameters;

        }

        public async Task<ImageSource> DownloadPic(RestRequest request)
        {
            bool loadFailedFlag = false;
            // A null or empty URL returns the fallback picture without any request.
            if (string.IsNullOrEmpty(request.Url))
            {
                return await this.imageDownloader.LoadFailedPic();
            }
            try
            {
                // This sets the caller's request to a two-minute timeout, which Download(request)
                // then applies to its own client.
                request.TimeOut = new TimeSpan(0, 2, 0);
                Func<Task<Stream>> func = delegate
                {
                    return this.Download(request);
                };
                // The URL passed as the downloader's first argument is built without CacheParam,
                // so it stays the same across calls. The delegate fetches through
                // Download(request), whose URL does include CacheParam.
                return this.imageDownloader.Download(this.GenerateGetUrl(request.Url, request.ParamDic, true), func);
            }
            catch (TaskCanceledException)
            {
                // A cancelled or timed-out download yields the fallback picture.
                loadFailedFlag = true;
            }
            catch (System.Net.Http.HttpRequestException httpEx)
            {
                //服务器上对应图片不存在返回404
                if (httpEx.Message.Contains("404"))
                {
                    loadFailedFlag = true;
                }
                else if (httpEx.Message == "net_http_message_not_success_statuscode")
                {
                    loadFailedFlag = true;
                }
                else
                {
                    // HTTP errors other than the two matched messages propagate to the caller.
                    throw;
                }
            }
            if (loadFailedFlag)
            {
                return await this.imageDownloader.LoadFailedPic();
            }
            else
            {
                // Each catch either sets the flag or rethrows, and the try block returns, so this
                // line is not reached.
                throw new NotImplementedException("不应该到这里，DownloadPic");
            }
        }
    }
}
