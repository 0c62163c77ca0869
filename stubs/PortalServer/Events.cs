// Stand-in for the sports portal, comment and push servers: the event (league) lists, event
// news and the rankings tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace Jalvabex.Sports.Stubs.Portal
{
    public partial class PortalServer
    {
        void EventRoutes()
        {
            routes["portal.example/api/client/control/left_display_v7.json"] = req => OkData(Copy(Table("events")));
            routes["interface.example/sports/sports_navs/client_sports_ctrl/client_sports_ctrl.d.json"] = EventNavigation;
            routes[Site + "sports_client/feed"] = EventNews;
            var api = Site + "sports_all/client_api ";
            routes[api + "basketball/teamorder"] = BasketballTeams;
            routes[api + "basketball/playerorder"] = req => OkData(Board(Table("nbaPlayers").Where(player => S(player, "category") == req.Need("category")), "ranking", req));
            routes[api + "football/teamorder"] = FootballTeams;
            routes[api + "football/playerorder"] = FootballPlayers;
            routes[api + "tennis/playerorder"] = req => OkData(Board(Table("tennisPlayers")
                .Where(player => S(player, "category") == req.Need("category") && (string.IsNullOrEmpty(req["country"]) || S(player, "nation1") == req["country"])), "rank", req));
        }

        /// <summary>
        /// The events of "events" and their sub-events ("match").
        /// </summary>
        IEnumerable<JsonObject> AllEvents()
        {
            return Table("events").SelectMany(item => new[] { item }.Concat(Table(item["match"])));
        }

        JsonObject FindEvent(string id)
        {
            return AllEvents().FirstOrDefault(item => S(item, "id") == id) ?? throw new Fail("没有这个赛事 " + id);
        }

        /// <summary>
        /// The newer event list: every event and sub-event, flattened.
        /// </summary>
        JsonNode EventNavigation(Req req)
        {
            var list = new JsonArray(AllEvents().Select(item => (JsonNode)new JsonObject
            {
                ["ID"] = S(item, "id"),
                ["title"] = S(item, "name"),
                ["logo"] = S(item, "logo"),
                ["type"] = S(item, "type")
            }).ToArray());
            return OkData(new JsonObject { ["count"] = list.Count, ["list"] = list });
        }

        /// <summary>
        /// An event's news ("eventNews" with that league_type), newest first, num at a time,
        /// older than ctime unless it is 0.
        /// </summary>
        JsonNode EventNews(Req req)
        {
            var league = S(FindEvent(req.Need("league_type")), "id");
            var before = double.TryParse(req["ctime"], NumberStyles.Float, CultureInfo.InvariantCulture, out var ctime) && ctime > 0 ? ctime : double.MaxValue;
            var news = Table("eventNews")
                .Where(item => S(item, "league_type") == league && N(item, "ctime") < before)
                .OrderByDescending(item => N(item, "ctime"))
                .Take(req.Positive("num", 20));
            return OkData(new JsonObject { ["feed"] = new JsonObject { ["data"] = Copy(news) } });
        }

        /// <summary>
        /// NBA teams ("nbaTeams") by conference in rank order, or CBA teams ("cbaTeams") in order.
        /// </summary>
        JsonNode BasketballTeams(Req req)
        {
            switch (req["_sport_s_"])
            {
                case "nba":
                    var teams = Table("nbaTeams").OrderBy(team => N(team, "rank")).ToList();
                    return OkData(new JsonObject
                    {
                        ["east"] = Copy(teams.Where(team => S(team, "conference") == "east")),
                        ["west"] = Copy(teams.Where(team => S(team, "conference") == "west"))
                    });
                case "cba":
                    return OkData(Copy(Table("cbaTeams").OrderBy(team => N(team, "order"))));
                default:
                    throw new Fail("没有这个联赛 " + req["_sport_s_"]);
            }
        }

        /// <summary>
        /// One player board: {name: category, data: the players by rank, from start to end}.
        /// </summary>
        static JsonObject Board(IEnumerable<JsonObject> players, string rank, Req req)
        {
            int start = req.Int("start", 0), end = req.Int("end", int.MaxValue);
            var board = players.OrderBy(player => N(player, rank)).Skip(start).Take(Math.Max(0, end - start));
            return new JsonObject { ["name"] = req["category"], ["data"] = Copy(board) };
        }

        /// <summary>
        /// The standings of league type ("footballTeams" by league_id), by group, in team order.
        /// </summary>
        JsonNode FootballTeams(Req req)
        {
            var league = req.Need("type");
            var teams = Table("footballTeams").Where(team => S(team, "league_id") == league).OrderBy(team => N(team, "team_order")).ToList();
            if (teams.Count == 0)
            {
                throw new Fail("没有这个联赛的积分榜 " + league);
            }
            var groups = new JsonObject();
            foreach (var group in teams.GroupBy(team => S(team, "group") ?? ""))
            {
                groups[group.Key] = Copy(group);
            }
            return OkData(groups);
        }

        /// <summary>
        /// Board item of league type ("footballPlayers" by league and board), limit players by num.
        /// </summary>
        JsonNode FootballPlayers(Req req)
        {
            var league = req.Need("type");
            var item = req.Need("item");
            var players = Table("footballPlayers").Where(player => S(player, "league") == league).ToList();
            if (players.Count == 0)
            {
                throw new Fail("没有这个联赛的球员榜 " + league);
            }
            return OkData(Copy(players.Where(player => S(player, "board") == item).OrderBy(player => N(player, "num")).Take(req.Positive("limit", 5))));
        }
    }
}
