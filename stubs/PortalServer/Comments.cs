// Stand-in for the sports portal, comment and push servers: comment lists with hot comments and
// replies, posting a comment or reply, and agreeing with a comment.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Jalvabex.Sports.Stubs.Portal
{
    public partial class PortalServer
    {
        const int CommentsPerPage = 20;

        void CommentRoutes()
        {
            routes["platform.news-portal.example/sports_client/comment"] = CommentList;
            routes["comment5.newsportal.example/cmnt/submit_client"] = PostComment;
            routes["comment5.newsportal.example/cmnt/vote"] = AgreeComment;
        }

        /// <summary>
        /// The "commentNews" record of newsid: comments exist only for these.
        /// </summary>
        JsonObject CommentedNews(string newsid)
        {
            return Table("commentNews").FirstOrDefault(news => S(news, "newsid") == newsid) ?? throw new Fail("没有这条新闻的评论 " + newsid);
        }

        /// <summary>
        /// The comment key the client names: newsid after its channel ("ty" and "n1" name
        /// "ty:n1"), or a whole key as a match's comment_id is sent.
        /// </summary>
        static string CommentKey(Req req)
        {
            var newsid = req.Need("newsid");
            return newsid.Contains(':') ? newsid : req.Need("channel") + ":" + newsid;
        }

        IEnumerable<JsonObject> CommentsOf(string newsid)
        {
            return Table("comments").Where(comment => S(comment, "newsid") == newsid);
        }

        static bool IsReply(JsonObject comment)
        {
            return !string.IsNullOrEmpty(S(comment, "parent"));
        }

        static int Agree(JsonObject comment)
        {
            return int.TryParse(S(comment, "agree"), out var agree) ? agree : 0;
        }

        /// <summary>
        /// {all comments, top-level ones, replies} of newsid.
        /// </summary>
        int[] CommentCounts(string newsid)
        {
            var all = CommentsOf(newsid).ToList();
            var replies = all.Count(IsReply);
            return new[] { all.Count, all.Count - replies, replies };
        }

        /// <summary>
        /// Copies for a reply; "config" is a query string the client always parses, so never absent.
        /// </summary>
        static JsonArray CommentCopies(IEnumerable<JsonObject> comments)
        {
            var list = Copy(comments);
            foreach (var comment in list)
            {
                comment["config"] = S(comment, "config") ?? "";
            }
            return list;
        }

        /// <summary>
        /// A page of newsid's top-level comments, newest first; page 1 also has the hot list (the
        /// three most agreed). Replies of the comments shown go in replydict by parent mid.
        /// </summary>
        JsonNode CommentList(Req req)
        {
            var newsid = CommentKey(req);
            var news = CommentedNews(newsid);
            var all = CommentsOf(newsid).ToList();
            var top = all.Where(comment => !IsReply(comment)).OrderByDescending(comment => S(comment, "time"), StringComparer.Ordinal).ToList();
            int page = req.Positive("page", 1);
            var latest = top.Skip((page - 1) * CommentsPerPage).Take(CommentsPerPage).ToList();
            var hot = page > 1 ? new List<JsonObject>() : top.Where(comment => Agree(comment) > 0).OrderByDescending(Agree).Take(3).ToList();
            var replies = new JsonObject();
            foreach (var comment in latest.Union(hot))
            {
                var mid = S(comment, "mid");
                var of = all.Where(reply => S(reply, "parent") == mid).OrderBy(reply => S(reply, "time"), StringComparer.Ordinal).ToList();
                if (of.Count > 0)
                {
                    replies[mid] = CommentCopies(of);
                }
            }
            var counts = CommentCounts(newsid);
            var count = new JsonObject { ["total"] = counts[0], ["show"] = counts[1], ["qreply"] = counts[2] };
            return Ok(new JsonObject
            {
                ["count"] = count,
                ["language"] = "ch",
                ["encoding"] = "utf-8",
                ["cmntlist"] = CommentCopies(latest),
                ["news"] = news.DeepClone(),
                ["grouplist"] = new JsonArray(new JsonObject { ["count"] = count.DeepClone(), ["news"] = news.DeepClone() }),
                ["hot_list"] = CommentCopies(hot),
                ["replydict"] = replies
            });
        }

        /// <summary>
        /// Keeps a comment on newsid, or a reply when parent names one of its comments.
        /// </summary>
        JsonNode PostComment(Req req)
        {
            var newsid = CommentKey(req);
            CommentedNews(newsid);
            var content = req.Need("content");
            var parent = req["parent"] ?? "";
            if (parent != "" && !CommentsOf(newsid).Any(comment => S(comment, "mid") == parent))
            {
                throw new Fail("回复的评论不存在 " + parent);
            }
            var mid = Guid.NewGuid().ToString("N").Substring(0, 12);
            var nick = req["isauth"] == "1" ? "微博用户" : "手机用户";
            var comment = new JsonObject
            {
                ["mid"] = mid,
                ["newsid"] = newsid,
                ["parent"] = parent,
                ["content"] = content,
                ["nick"] = nick,
                ["time"] = Now(),
                ["agree"] = "0",
                ["against"] = "0",
                ["usertype"] = req["usertype"],
                ["channel"] = req["channel"],
                ["config"] = ""
            };
            if (data["comments"] == null)
            {
                data["comments"] = new JsonArray();
            }
            data["comments"].AsArray().Add(comment);
            return Ok(new JsonObject
            {
                ["language"] = "ch",
                ["encoding"] = "utf-8",
                ["content"] = content,
                ["user"] = new JsonObject { ["nick"] = nick, ["id"] = "" },
                ["time"] = S(comment, "time"),
                ["id"] = mid
            });
        }

        /// <summary>
        /// One more agree for comment parent of newsid.
        /// </summary>
        JsonNode AgreeComment(Req req)
        {
            var newsid = CommentKey(req);
            var mid = req.Need("parent");
            var comment = CommentsOf(newsid).FirstOrDefault(item => S(item, "mid") == mid) ?? throw new Fail("没有这条评论 " + mid);
            comment["agree"] = (Agree(comment) + 1).ToString();
            return Ok();
        }
    }
}
