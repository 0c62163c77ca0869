/*
 * Init runs LoadHotMatchList, which only constructs a MatchLiveServices and keeps no reference;
 * with no await inside, that async method finishes synchronously. LoadRanking and LoadData follow
 * one pattern: fill a string-keyed parameter dictionary, put it with a URL and the GET type on a
 * RestRequest, and await ClientProvider.Message<T> for a typed reply. The classes below are
 * Newtonsoft.Json models whose JsonProperty attributes map snake_case keys onto PascalCase
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;

namespace Jalvabex.Sports.UI.WorkerServices.Initializers
{
    public class ServerTestInitializer
    {
        public void Init()
        {
            LoadHotMatchList();
        }
        private async void LoadHotMatchList()
        {
            new MatchLiveServices();
        }
        private async void LoadRanking()
        {
            // Every value here is a string, whereas LoadData stores the integer 0 under the same
            // "t" key, which the object-typed dictionary allows.
            var dic = new Dictionary<String, object>();
            dic.Add("t", "0");
            dic.Add("fr", "8");
            dic.Add("pid", "1");
            dic.Add("bid", "1");
            dic.Add("na_uncheck", "1");
            var request = new RestRequest();
            request.Url = "http://appwk.baidu.com/naapi/doc/rank/";
            request.ParamDic = dic;
            request.Type = RestRequestType.Get;
            // The reply is deserialized as JsonResponse<RankData>, so its "status" member fills
            // Status and its "data" member fills a RankData.
            var response = await ClientProvider.Message<JsonResponse<RankData>>(request);
            // The status code and message go to ClientProvider.Verify before Data is read; a null
            // response or Status throws here.
            ClientProvider.Verify(response.Status.Code, response.Status.Msg);
            var dataArr = response.Data;
        }
        /// <summary>
        /// Only a URL is set on this request, with no type or parameters, before
        /// ClientProvider.Download.
        /// </summary>
        private async Task DownloadPic()
        {
            var request = new RestRequest();
            request.Url = "";
            await ClientProvider.Download(request);
        }
        /// <summary>
        /// Unlike LoadRanking, this skips Verify and returns the deserialized ReturnJson unchanged.
        /// </summary>
        private async Task<ReturnJson> LoadData()
        {
            string url = "http://www.baidu.com";
            var dic = new Dictionary<String, object>();
            dic.Add("t", 0);
            var request = new RestRequest();
            request.Url = url;
            request.ParamDic = dic;
            request.Type = RestRequestType.Get;
            var response = await ClientProvider.Message<ReturnJson>(request);
            return response;
        }
    }
    /// <summary>
    /// With no JsonProperty attribute, Newtonsoft matches AA by property name, case-insensitively
    /// by default.
    /// </summary>
    public class ReturnJson
    {
        public string AA { get; set; }
    }
    public class JsonResponse<T>
    {
        /// <summary>
        /// The global:: qualified DTO type is used, so "status" does not bind to the Status class
        /// declared at the end of this namespace.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public global::Jalvabex.Sports.Server.DTO.Status Status { get; set; }

        [Newtonsoft.Json.JsonProperty("data")]
        public T Data { get; set; }
    }

    public class RankData
    {
        [Newtonsoft.Json.JsonProperty("content")]
        public Rank[] Ranks { get; set; }

        /// <summary>
        /// "access_time" must hold a value Newtonsoft can convert to a 32-bit integer.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("access_time")]
        public int AccessTime { get; set; }

        [Newtonsoft.Json.JsonProperty("t")]
        public string T { get; set; }
    }

    /// <summary>
    /// "column" carries the list's id, name, image and show_hot value, and "doclist" holds its
    /// documents.
    /// </summary>
    public class Rank
    {
        [Newtonsoft.Json.JsonProperty("column")]
        public RankDetail RankDetail { get; set; }

        [Newtonsoft.Json.JsonProperty("doclist")]
        public Document[] Doclist { get; set; }
    }

    public class RankDetail
    {
        [Newtonsoft.Json.JsonProperty("list_id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("list_name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("list_img")]
        public string Img { get; set; }

        [Newtonsoft.Json.JsonProperty("show_hot")]
        public string ShowHot { get; set; }
    }

    /// <summary>
    /// Numeric-looking fields such as size, page_num, view_count and both prices are strings; only
    /// mydoc is an int.
    /// </summary>
    public class Document
    {
        [Newtonsoft.Json.JsonProperty("doc_id")]
        public string DocId { get; set; }

        [Newtonsoft.Json.JsonProperty("title")]
        public string Title { get; set; }

        [Newtonsoft.Json.JsonProperty("image")]
        public string Image { get; set; }

        [Newtonsoft.Json.JsonProperty("summary")]
        public string Summary { get; set; }

        [Newtonsoft.Json.JsonProperty("author")]
        public string Author { get; set; }

        [Newtonsoft.Json.JsonProperty("special_note")]
        public string SpecialNote { get; set; }

        [Newtonsoft.Json.JsonProperty("ext_name")]
        public string ExtName { get; set; }

        [Newtonsoft.Json.JsonProperty("size")]
        public string Size { get; set; }

        [Newtonsoft.Json.JsonProperty("page_num")]
        public string PageNum { get; set; }

        [Newtonsoft.Json.JsonProperty("view_count")]
        public string ViewCount { get; set; }

        [Newtonsoft.Json.JsonProperty("mydoc")]
        public int Mydoc { get; set; }

        [Newtonsoft.Json.JsonProperty("price")]
        public string Price { get; set; }

        [Newtonsoft.Json.JsonProperty("current_price")]
        public string CurrentPrice { get; set; }
    }

    public class Status
    {
        [Newtonsoft.Json.JsonProperty("code")]
        public int Code { get; set; }

        [Newtonsoft.Json.JsonProperty("msg")]
        public string Msg { get; set; }
    }
}
