/*
 * Fetches a news item's comments from a remote comment service, posts new comments and votes, and
 * turns the JSON replies into domain models. LoadNewsCommentsListAsync builds the query and
 * retries with different "type" values when deserialization fails. Each attempt goes through
 * GetCommentList, which parses the same response text twice: once for the main list and once for
 * the reply dictionary. ConvertDtoToModel stores that dictionary in the replyDict field before it
 * builds any item, because GenerateCommentModel and the instance GetReplyList read the field to
 * attach replies. Config strings on each comment are parsed as query strings and copied onto a DTO
 * by reflection.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.DTO;
using Jalvabex.Sports.Server.DTO.News.Comment;
using Jalvabex.Sports.Domain.Login;
using Jalvabex.Sports.Domain.News.CommentModel;
using Jalvabex.Sports.Server.Services;

namespace Jalvabex.Sports.Server.Services.CommentService.Imp
{
    /// <summary>
    /// Holds per-request state in replyDict, so one instance converting two comment lists at the
    /// same time would mix their reply data.
    /// </summary>
    public class CommentRestService : ICommentRestServices
    {
        /// <summary>
        /// Reply arrays keyed by the Mid of the comment they answer; set by ConvertDtoToModel on
        /// each load and read while building items.
        /// </summary>
        private Dictionary<string, CommentListItemDTO[]> replyDict;

        /// <summary>
        /// 获取评论信息
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="newsId">新闻id</param>
        /// <param name="type">评论类型</param>
        /// <returns></returns>
        public async Task<CommentList> LoadNewsCommentsListAsync(int page, string newsId, string type = "basketball")
        {
            var paramDic = new Dictionary<string, object>();
            paramDic.Add("app_key",StringConstant.AppKey);
            paramDic.Add("format", "json");
            paramDic.Add("channel", "ty");
            paramDic.Add("newsid", newsId);
            paramDic.Add("group", 0);
            paramDic.Add("page", page);
            paramDic.Add("oe", "utf-8");

            // Only these two values are sent as "type" on the first attempt; any other value sends
            // the request without a type.
            if (type == "basketball" || type == "football")
            {
                paramDic.Add("type", type);
            }

            RestRequest request = new RestRequest();
            request.Url = "http://platform.news-portal.example/sports_client/comment";
            request.ParamDic = paramDic;

            // Up to three attempts are made, and only JsonSerializationException moves on to the
            // next one. Other exceptions, such as network errors, reach the caller.
            try
            {
                return await GetCommentList(request);
            }
            catch (JsonSerializationException ex)
            {
            
            }

            // The indexer adds the key if it is absent, so the second attempt always asks for
            // "football". For example, "basketball" fails, then "football" is tried, then no type
            // at all.
            request.ParamDic["type"] = "football";
            try
            {
                return await GetCommentList(request);
            }
            catch (JsonSerializationException ex)
            {
            }

            // The third attempt drops the type; if it also fails to parse, an empty CommentList is
            // returned instead of throwing.
            request.ParamDic.Remove("type");
            try
            {
                return await GetCommentList(request);
            }
            catch (JsonSerializationException ex)
            {
                return new CommentList();
            }
        }

        private async Task<CommentList> GetCommentList(RestRequest request)
        {
            // The raw text is kept so the reply dictionary can be parsed from the same payload by
            // a second, independent deserialization.
            string resultStr = await ClientProvider.Message<string>(request);
            var resultTemp = JsonConvert.DeserializeObject<JsonResponse<CommentsListTempDTO>>(resultStr);
            var commentsListTempDTO = resultTemp.Result;
            // A reply section that fails to parse yields an empty ReplyListDTO, so the main list
            // still loads without replies.
            var replyDTO = GetReplyList(resultStr);
            CommentListDTO commentListDTO = new CommentListDTO()
            {
                Status = commentsListTempDTO.Status,
                Count = commentsListTempDTO.Count,
                Language = commentsListTempDTO.Language,
                Encoding = commentsListTempDTO.Encoding,
                CmntList = commentsListTempDTO.CmntList,
                BelongsNews = commentsListTempDTO.BelongsNews,
                GroupList = commentsListTempDTO.GroupList,
                HotList = commentsListTempDTO.HotList,
                ReplyDict = replyDTO.ReplyDict
            };
            // The status check runs before ConvertDtoToModel, so no model is built for a response
            // that Verify handles as an error.
            ClientProvider.Verify(commentListDTO.Status.Code, commentListDTO.Status.Msg);
            return ConvertDtoToModel(commentListDTO);
        }

        /// <summary>
        /// 获取评论回复列表
        /// </summary>
        /// <param name="resultStr"></param>
        /// <returns></returns>
        private static ReplyListDTO GetReplyList(string resultStr)
        {
            // Starts with an empty DTO so that callers get a non-null object even when parsing
            // throws.
            ReplyListDTO replyListDTO = new ReplyListDTO();
            try
            {
                var result = JsonConvert.DeserializeObject<JsonResponse<ReplyListDTO>>(resultStr);
                replyListDTO = result.Result;
            }
            catch (JsonSerializationException ex)
            {
                // Only JsonSerializationException is absorbed here; other parse errors such as
                // malformed JSON propagate to the retry logic's caller.
                replyListDTO = new ReplyListDTO();
            }
            return replyListDTO;
        }

        /// <summary>
        /// 提交一条评论
        /// </summary>
        /// <param name="newsId">新闻id</param>
        /// <param name="cmntContent">评论内容</param>
        /// <param name="parentId">回复的评论id</param>
        /// <returns>操作结果</returns>
        public async Task<Status> PostComment(string newsId, string cmntContent, string parentId = "")
        {
            var paramDic = new Dictionary<string, object>();
            // Logged-in users send an auth flag and an access token derived from the stored one;
            // otherwise the comment is marked anonymous.
            if (UserInfo.Instance.IsLogin)
            {
                paramDic.Add("isauth", 1);
                paramDic.Add("source", "YOUR_APP_SOURCE_ID");
                paramDic.Add("access_token", new AccessTokenProvider().GetAccessToken(UserInfo.Instance.AccessToken));
            }
            else
            {
                paramDic.Add("anonymous", 1);
            }
            paramDic.Add("format", "json");
            paramDic.Add("channel", "ty");
            paramDic.Add("newsid", newsId);
            paramDic.Add("client", "xlty_android");
            paramDic.Add("ie", "utf-8");
            paramDic.Add("oe", "utf-8");
            paramDic.Add("content", cmntContent);
            paramDic.Add("usertype", "wap");
            // A parent is sent only when parentId is non-null and not blank after trimming, so the
            // default "" posts a top-level comment.
            if (parentId != null&&parentId.Trim()!="")
            {
                paramDic.Add("parent", parentId);
            }
            
            RestRequest request = new RestRequest();
            request.Url = BaseUrl.CommentUrl + "cmnt/submit_client";
            request.ParamDic = paramDic;
            // Everything, including the comment content, goes out as GET parameters.
            request.Type =  RestRequestType.Get;
            var result = await ClientProvider.Message<JsonResponse<PostCommentResult>>(request);
            // The returned Status is the same object passed to Verify, so callers see the server's
            // code and message.
            ClientProvider.Verify(result.Result.status.Code, result.Result.status.Msg);
            return result.Result.status;
        }

        /// <summary>
        /// 对评论进行投票
        /// </summary>
        /// <param name="newsId">新闻id</param>
        /// <param name="parentId">评论id</param>
        /// <returns></returns>
        public async Task<bool> PostVote(string newsId, string parentId)
        {
            // newsId and parentId are inserted into the URL as given, with no escaping.
            string url = string.Format(
                  "{0}cmnt/vote?app_key={1}&channel=ty&newsid={2}&parent={3}",
                  BaseUrl.CommentUrl, StringConstant.AppKey,
                  newsId, parentId);
            // A new HttpClient is created and disposed on each vote, and it carries a Referer
            // header set for this request only.
            using var hc = new HttpClient();
            hc.DefaultRequestHeaders.Add("Referer", "http://www.news-portal.example");
            using var response = await hc.GetAsync(url);
            var result = await response.Content.ReadAsByteArrayAsync();
            // The body is read as bytes and decoded as UTF-8 explicitly, whatever charset the
            // response declares.
            var resultTemp = JsonConvert.DeserializeObject<JsonResponse<PostCommentResult>>(Encoding.UTF8.GetString(result, 0, result.Length));

            ClientProvider.Verify(resultTemp.Result.status.Code, resultTemp.Result.status.Msg);
            // Returns true only for status code 0, after Verify has seen the same code and
            // message.
            return resultTemp.Result.status.Code == 0;
        }
        /// <summary>
        ///  评论信息转换
        /// </summary>
        /// <param name="commentListDTO"></param>
        /// <returns></returns>
        private CommentList ConvertDtoToModel(CommentListDTO commentListDTO)
        {
            // Throws ArgumentException on null; GetCommentList always passes a new DTO, so this
            // only guards other callers.
            if (commentListDTO == null)
            {
                throw new ArgumentException("获取评论数据失败");
            }

            // Must be assigned before any GenerateCommentModel call below, since reply lookup
            // reads this field.
            replyDict = commentListDTO.ReplyDict;

            CommentList commentList = new CommentList
            {
                Count = new CommentCount
                {
                    Qreply = commentListDTO.Count.Qreply,
                    Show = commentListDTO.Count.Show,
                    Total = commentListDTO.Count.Total
                },
                BelongsNews = new BelongsNews
                {
                    Title = commentListDTO.BelongsNews.Title,
                    Time = commentListDTO.BelongsNews.Time,
                    Url = commentListDTO.BelongsNews.Url,
                    NewsId = commentListDTO.BelongsNews.NewsId
                }
            };
            // A null or empty list leaves the model's CmntList unset rather than empty; GroupList
            // and HotList below follow the same rule.
            if (commentListDTO.CmntList != null && commentListDTO.CmntList.Length > 0)
            {
                var cmntList = new List<CommentItem>();
                foreach (var dto in commentListDTO.CmntList)
                {
                    CommentItem item = GenerateCommentModel(dto);
                    cmntList.Add(item);
                }
                commentList.CmntList = cmntList;
            }
            if (commentListDTO.GroupList != null && commentListDTO.GroupList.Length > 0)
            {
                // Group entries carry only counts and news info, copied into new model objects; no
                // comment items are built for them.
                IList<GroupList> groupList = commentListDTO.GroupList.Select(
                    group => new GroupList
                    {
                        Count = new CommentCount
                        {
                            Qreply = group.Count.Qreply,
                            Show = group.Count.Show,
                            Total = group.Count.Total
                        },
                        News = new BelongsNews
                        {
                            Title = group.News.Title,
                            Time = group.News.Time,
                            Url = group.News.Url,
                            NewsId = group.News.NewsId
                        }
                    }).ToList();
                commentList.GroupList = groupList;
            }
            if (commentListDTO.HotList != null && commentListDTO.HotList.Length > 0)
            {
                // Hot comments go through the same builder, so they also get reply lists from
                // replyDict.
                var items = commentListDTO.HotList.Select(
                    hotItem =>
                    {
                        return GenerateCommentModel(hotItem);
                    }).ToList();
                commentList.HotList = items;
            }
            return commentList;
        }

        /// <summary>
        ///  回复信息转换
        ///  回复信息只包含：回复列表
        /// </summary>
        /// <returns></returns>
        private IList<CommentItem> GetReplyList(CommentListItemDTO cmntItem)
        {
            IList<CommentItem> items = new List<CommentItem>();
            // A comment with no entry, a null array or an empty array in replyDict gets an empty
            // list, never null.
            if (replyDict == null || replyDict.Count <= 0)
            {
                return items;
            }

            if (!replyDict.ContainsKey(cmntItem.Mid))
            {
                return items;
            }

            CommentListItemDTO[] itemDTOS = null;
            replyDict.TryGetValue(cmntItem.Mid, out itemDTOS);
            if (itemDTOS == null || itemDTOS.Length <= 0)
            {
                return items;
            }
            int replyItemCount = itemDTOS.Length;
            // Each reply is built with GenerateCommentModel, which calls back into this method.
            // Replies therefore get their own replies, found by their Mid.
            for (int i = 0; i < replyItemCount; i++)
            {
                // Index is 1-based: the first reply gets 1.
                int index = i + 1;
         
                bool isLast = i == replyItemCount - 1;
                bool canShowMore = false;
                // Inside the loop i never exceeds replyItemCount - 1, so the flag depends on the
                // count being above 4 and on i being at least 2. With 6 replies, i = 2, 3 and 4
                // are flagged and i = 5 is cleared as the last one. With 4 or fewer, no reply is
                // flagged.
                if (replyItemCount > 4 && i >= 2 && i <= replyItemCount -1 )
                {
                    canShowMore = true;
                }
                else
                {
                    canShowMore = false;
                }
                if (isLast)
                {
                    canShowMore = false;
                }

                CommentItem item = GenerateCommentModel(itemDTOS[i]);
                item.IsMore = canShowMore;
                item.IsLast = isLast;
                item.Index = index;
                items.Add(item);
            }
            return items;
        }


        /// <summary>
        /// 生成新的评论模型
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private CommentItem GenerateCommentModel(CommentListItemDTO item)
        {
            // Every field is copied from the DTO as is; only Config is parsed, and ReplyList is
            // filled from replyDict through GetReplyList.
            return new CommentItem
            {
                Status = item.Status,
                Nick = item.Nick,
                ThreadId = item.ThreadId,
                ParentId = item.ParentId,
                Level = item.Level,
                Ip = item.Ip,
                Area = item.Area,
                Mid = item.Mid,
                Against = item.Against,
                Vote = item.Vote,
                Content = item.Content,
                Usertype = item.UserType,
                Length = item.Length,
                Rank = item.Rank,
                Time = item.Time,
                NewsId = item.NewsId,
                Config = GetCommentConfigInfo(item.Config),
                Agree = item.Agree,
                Channel = item.Channel,
                Uid = item.Uid,
                ReplyList = new ObservableCollection<CommentItem>(GetReplyList(item))
            };
        }

        /// <summary>
        /// 获取评论的配置信息
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        private CommentConfigInfo GetCommentConfigInfo(string config)
        {
            // A blank or all-whitespace config yields null instead of a config object.
            if (config.Trim().Equals(string.Empty))
            {
                return null;
            }

            //评论配置DTO
            var commentsConfigInfoDTO = new CommentsConfigInfoDTO();
            // Turns the config text into key/value pairs, keeping the first value for a repeated
            // key.
            var dic = UrlToData(config);
            IEnumerable<PropertyInfo> props = commentsConfigInfoDTO.GetType().GetRuntimeProperties();

            foreach (var pi in props)
            {
                // PropertyInfo.ToString gives "TypeName PropertyName", so the second token is the
                // property name that is matched against the config keys.
                var key = pi.ToString().Split(' ')[1];
                if (dic.ContainsKey(key))
                {
                    string value;
                    dic.TryGetValue(key, out value);
                    // Values are assigned as strings, and properties with no matching key keep
                    // their default.
                    pi.SetValue(commentsConfigInfoDTO, value);
                }
            }

            return GenerateCommentConfigInfo(commentsConfigInfoDTO);
        }

        private CommentConfigInfo GenerateCommentConfigInfo(CommentsConfigInfoDTO configInfo)
        {
            // Plain field-by-field copy from the snake_case DTO names to the model's property
            // names.
            return new CommentConfigInfo()
            {
                WbUserId = configInfo.wb_user_id,
                WbCommentId = configInfo.wb_comment_id,
                WbScreenName = configInfo.wb_screen_name,
                WbProfileImg = configInfo.wb_profile_img,
                CommnetType = configInfo.commnet_type,
                WbTime = configInfo.wb_time,
                WbVerified = configInfo.wb_verified,
                WbVerifiedType = configInfo.wb_verified_type,
                ParentRtIdDb = configInfo.parent_rt_id_db,
                From = configInfo.from,
                ClientPort = configInfo.client_port,
                OsType = configInfo.OS_TYPE,
                SoftType = configInfo.SOFT_TYPE,
                FilterType = configInfo.filter_type
            };
        }

        /// <summary>
        /// url地址转字典
        /// </summary>
        /// <param name="url">url地址</param>
        /// <returns></returns>
        private static Dictionary<string, string> UrlToData(string url)
        {
            // A null input throws ArgumentNullException before any parsing.
            if (url == null)
            {
                throw new ArgumentNullException("url");
            }

            url = url.Trim();

            try
            {
                // Splits on '?' and '&' and drops empty pieces, so "a=1&&b=2" yields two pieces.
                var arr = url.Split(new[] { '?', '&' }, StringSplitOptions.RemoveEmptyEntries);
                var collection = new Dictionary<string, string>();

                foreach (var keyValueString in arr)
                {
                    // Only the first '=' separates key from value, so "k=a=b" maps "k" to "a=b".
                    int equalPos = keyValueString.IndexOf('=');
                    // Key and value are unescaped separately; for example, "b=x%20y" becomes key
                    // "b" with value "x y".
                    var keyValue = new KeyValuePair<string, string>(Uri.UnescapeDataString(keyValueString.Substring(0, equalPos)), Uri.UnescapeDataString(keyValueString.Substring(equalPos + 1)));

                    // For a repeated key the first value wins: "a=1&a=2" keeps "1".
                    if (!collection.ContainsKey(keyValue.Key))
                        collection.Add(keyValue.Key, keyValue.Value);
                }

                return collection;
            }
            catch (Exception e)
            {
                // Any failure, including a piece with no '=' (IndexOf returns -1 and Substring
                // throws), is rethrown as a FormatException that wraps the original error.
                throw new FormatException("URL格式错误", e);
            }
        }
    }
}
