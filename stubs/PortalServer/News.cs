// Stand-in for the sports portal, comment and push servers: news lists, topics, news details,
// picture albums, video collections, match videos and match or team news.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Jalvabex.Sports.Stubs.Portal
{
    public partial class PortalServer
    {
        void NewsRoutes()
        {
            routes[Site + "news_client/important_v2"] = NewsList;
            routes[Site + "news/news_list"] = TopicList;
            routes[Site + "news/news"] = NewsDetail;
            routes["api.slide.newsportal.example/image"] = Album;
            bareRoutes.Add("api.slide.newsportal.example/image");
            routes[Site + "premierleague/videolist"] = VideoList;
            routes[Site + "sports_client/news"] = MatchNews;
        }

        /// <summary>
        /// Home news ("news"): page of len stories in file order, in "results"; page 1 leads with
        /// the group of banner stories when there are any.
        /// </summary>
        JsonNode NewsList(Req req)
        {
            int page = req.Positive("page", 1), len = req.Positive("len", 20);
            var groups = new JsonArray();
            var banners = Table("news").Where(news => Flag(news, "banner")).ToList();
            if (page == 1 && banners.Count > 0)
            {
                groups.Add(new JsonObject { ["list"] = WithCommentCounts(banners) });
            }
            var stories = Table("news").Where(news => !Flag(news, "banner")).Skip((page - 1) * len).Take(len);
            groups.Add(new JsonObject { ["list"] = WithCommentCounts(stories) });
            return Ok(new JsonObject { ["results"] = groups });
        }

        /// <summary>
        /// Copies of the stories with their "comment" counts taken from the comments by comment_id.
        /// </summary>
        JsonArray WithCommentCounts(IEnumerable<JsonObject> stories)
        {
            var list = Copy(stories);
            foreach (var story in list)
            {
                var counts = CommentCounts(S(story, "comment_id"));
                story["comment"] = new JsonObject { ["total_count"] = counts[0], ["show_count"] = counts[1] };
            }
            return list;
        }

        /// <summary>
        /// A topic's stories ("topics" whose "cat" is cat_1), show_num (default 20) a page.
        /// </summary>
        JsonNode TopicList(Req req)
        {
            var topic = req.Need("cat_1");
            var stories = Table("topics").Where(story => S(story, "cat") == topic).ToList();
            if (stories.Count == 0)
            {
                throw new Fail("没有这个专题 " + topic);
            }
            int page = req.Positive("page", 1), size = req.Positive("show_num", 20);
            return OkData(Copy(stories.Skip((page - 1) * size).Take(size)));
        }

        /// <summary>
        /// The story of "details" with this url, its "comment" filled from the comments.
        /// </summary>
        JsonNode NewsDetail(Req req)
        {
            var url = req.Need("url");
            var news = Table("details").FirstOrDefault(item => S(item, "url") == url) ?? throw new Fail("没有这条新闻 " + url);
            var copy = news.DeepClone().AsObject();
            var commentId = S(news, "comment_id");
            var counts = CommentCounts(commentId);
            copy["comment"] = new JsonObject
            {
                ["comment"] = commentId == null ? "no" : "yes",
                ["commentid"] = commentId,
                ["total_count"] = counts[0],
                ["show_count"] = counts[1],
                ["qreply_count"] = counts[2]
            };
            return OkData(new JsonArray(copy));
        }

        /// <summary>
        /// The album of "albums" with this album_id (and sid): unwrapped, its first num "images".
        /// </summary>
        JsonNode Album(Req req)
        {
            var id = req.Need("album_id");
            var sid = req["sid"];
            var album = Table("albums").FirstOrDefault(item => S(item, "id") == id && (string.IsNullOrEmpty(sid) || S(item, "sid") == sid))
                ?? throw new Fail("没有这个图集 " + id);
            var images = Table(album["images"]).ToList();
            var info = album.DeepClone().AsObject();
            info.Remove("images");
            info["img_count"] = images.Count;
            return new JsonObject
            {
                ["status"] = Status(),
                ["album"] = info,
                ["data"] = new JsonObject { ["item"] = Copy(images.Take(req.Positive("num", 300))) }
            };
        }

        /// <summary>
        /// With match_id: the match's videos ("videos" with that match_id) in "data"; otherwise the
        /// collection at url ("videos" with that "collection") in "results".
        /// </summary>
        JsonNode VideoList(Req req)
        {
            if (req["match_id"] != null)
            {
                var match = S(FindMatch(req.Need("match_id")), "livecast_id");
                return OkData(Copy(Table("videos").Where(video => S(video, "match_id") == match)));
            }
            var url = req.Need("url");
            var videos = Table("videos").Where(video => S(video, "collection") == url).ToList();
            if (videos.Count == 0)
            {
                throw new Fail("没有这个视频集 " + url);
            }
            return Ok(new JsonObject { ["results"] = Copy(videos) });
        }

        /// <summary>
        /// A match's (match_id) or team's (team_id, "t_id") news of the asked news_type, newest
        /// first, len at a time, older than pub_time unless it is 0.
        /// </summary>
        JsonNode MatchNews(Req req)
        {
            IEnumerable<JsonObject> news;
            if (req["match_id"] != null)
            {
                var match = S(FindMatch(req.Need("match_id")), "livecast_id");
                news = Table("matchNews").Where(item => S(item, "match_id") == match);
            }
            else
            {
                var team = S(FindTeam(req.Need("team_id")), "teamid");
                news = Table("matchNews").Where(item => S(item, "t_id") == team);
            }
            var types = (req["news_type"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
            var before = req["pub_time"] ?? "0";
            var page = news
                .Where(item => types.Length == 0 || types.Contains(S(item, "news_type")))
                .Where(item => before == "0" || string.CompareOrdinal(S(item, "pub_time"), before) < 0)
                .OrderByDescending(item => S(item, "pub_time"), StringComparer.Ordinal)
                .Take(req.Positive("len", 20));
            return OkData(Copy(page));
        }
    }
}
