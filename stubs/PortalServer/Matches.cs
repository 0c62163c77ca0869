// Stand-in for the sports portal, comment and push servers: match lists by day, match counts per
// day, live commentary, a match's history, team votes, follows per device token and the
// followed matches and teams.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace Jalvabex.Sports.Stubs.Portal
{
    public partial class PortalServer
    {
        /// <summary>
        /// Match days in one page of a match list.
        /// </summary>
        const int DaysPerPage = 3;

        /// <summary>
        /// {host, visit} votes by livecast id.
        /// </summary>
        private readonly Dictionary<string, int[]> votes = new Dictionary<string, int[]>();

        /// <summary>
        /// Followed livecast ids and team ids by device token.
        /// </summary>
        private readonly Dictionary<string, HashSet<string>> followedMatches = new Dictionary<string, HashSet<string>>();

        private readonly Dictionary<string, HashSet<string>> followedTeams = new Dictionary<string, HashSet<string>>();

        void MatchRoutes()
        {
            var api = Site + "sports_all/client_api livecast/";
            routes[api + "hotMatches"] = req => OkData(MatchPage(Table("matches").Where(match => Flag(match, "hot")), req));
            routes[api + "typeMatches"] = TypeMatches;
            routes[api + "dateMatchCount"] = DateCounts;
            routes[api + "livelog"] = LiveLog;
            routes[api + "singleMatchInfos"] = MatchHistory;
            routes[Site + "sports_client/get_vote"] = GetVotes;
            routes[Site + "sports_client/vote"] = Vote;
            routes["client.mix.example/sports_push/reg"] = Follow;
            routes[Site + "sports_client/attentions"] = Followed;
        }

        /// <summary>
        /// The match of "matches" with this livecast_id, MatchId or "l_" + livecast_id.
        /// </summary>
        JsonObject FindMatch(string id)
        {
            return Table("matches").FirstOrDefault(match => S(match, "livecast_id") == id || S(match, "MatchId") == id || "l_" + S(match, "livecast_id") == id)
                ?? throw new Fail("没有这场比赛 " + id);
        }

        static DateTime Kickoff(JsonObject match)
        {
            return DateTime.Parse(S(match, "date") + " " + S(match, "time"), CultureInfo.InvariantCulture);
        }

        static bool Plays(JsonObject match, string team)
        {
            return S(match, "Team1Id") == team || S(match, "Team2Id") == team;
        }

        IEnumerable<JsonObject> TeamMatches(string team)
        {
            return Table("matches").Where(match => Plays(match, team));
        }

        /// <summary>
        /// The matches of the DaysPerPage match days from begin on (direct=tofull), up to begin
        /// (topre), or on both sides of it (no direct); begin is today when absent or empty.
        /// </summary>
        static JsonObject MatchPage(IEnumerable<JsonObject> matches, Req req)
        {
            var begin = (string.IsNullOrEmpty(req["begin"]) ? DateTime.Today : ParseDate(req["begin"])).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            var days = matches.Select(match => S(match, "date")).Distinct().OrderBy(day => day, StringComparer.Ordinal).ToList();
            var later = days.Where(day => string.CompareOrdinal(day, begin) >= 0).Take(DaysPerPage);
            var earlier = days.Where(day => string.CompareOrdinal(day, begin) <= 0).TakeLast(DaysPerPage);
            var direct = req["direct"];
            var picked = (direct == "tofull" ? later : direct == "topre" ? earlier : earlier.Union(later)).ToHashSet();
            return Split(matches.Where(match => picked.Contains(S(match, "date"))));
        }

        /// <summary>
        /// {pre, cur, full}: not started (status 1), live (2) and ended (3), each by kick-off.
        /// </summary>
        static JsonObject Split(IEnumerable<JsonObject> matches)
        {
            var sorted = matches.OrderBy(Kickoff).ToList();
            return new JsonObject
            {
                ["pre"] = Copy(sorted.Where(match => S(match, "status") != "2" && S(match, "status") != "3")),
                ["cur"] = Copy(sorted.Where(match => S(match, "status") == "2")),
                ["full"] = Copy(sorted.Where(match => S(match, "status") == "3"))
            };
        }

        /// <summary>
        /// A team's matches (team_id) or an event's (the match's league_type is l_type), a page of
        /// days.
        /// </summary>
        JsonNode TypeMatches(Req req)
        {
            IEnumerable<JsonObject> matches;
            if (req["team_id"] != null)
            {
                matches = TeamMatches(S(FindTeam(req.Need("team_id")), "teamid"));
            }
            else
            {
                var league = S(FindEvent(req.Need("l_type")), "id");
                matches = Table("matches").Where(match => S(match, "league_type") == league);
            }
            return OkData(MatchPage(matches, req));
        }

        /// <summary>
        /// Every day from begindate to enddate with its number of matches and of hot matches.
        /// </summary>
        JsonNode DateCounts(Req req)
        {
            DateTime begin = ParseDate(req.Need("begindate")), end = ParseDate(req.Need("enddate"));
            if (end < begin || (end - begin).TotalDays > 366)
            {
                throw new Fail("日期范围错误", 2);
            }
            var days = new JsonArray();
            for (var day = begin; day <= end; day = day.AddDays(1))
            {
                var text = day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                var matches = Table("matches").Where(match => S(match, "date") == text).ToList();
                days.Add(new JsonObject
                {
                    ["matchdate"] = text,
                    ["total_count"] = matches.Count.ToString(),
                    ["hot_count"] = matches.Count(match => Flag(match, "hot")).ToString()
                });
            }
            return OkData(days);
        }

        /// <summary>
        /// A match's commentary ("lives" by livecast id, oldest first in the file), newest first,
        /// num at a time: the latest entries; with order=1 those before orderid (the next page
        /// down); with order=2 those after it (the newer ones).
        /// </summary>
        JsonNode LiveLog(Req req)
        {
            var match = FindMatch(req.Need("id"));
            var entries = Table(data["lives"]?[S(match, "livecast_id")]).ToList();
            var order = req.Int("order", 0);
            if (order != 0)
            {
                var at = entries.FindIndex(entry => S(entry, "id") == req["orderid"]);
                if (at < 0)
                {
                    throw new Fail("没有这条直播 " + req["orderid"], 2);
                }
                entries = order == 1 ? entries.Take(at).ToList() : entries.Skip(at + 1).ToList();
            }
            entries.Reverse();
            return OkData(Copy(entries.Take(req.Positive("num", 20))));
        }

        /// <summary>
        /// The two teams of a match with their last five meetings, and each team's last five and
        /// next five matches.
        /// </summary>
        JsonNode MatchHistory(Req req)
        {
            var match = FindMatch(req.Need("id"));
            string one = S(match, "Team1Id"), two = S(match, "Team2Id");
            var result = new JsonObject
            {
                ["info"] = new JsonObject { ["Team1Id"] = one, ["Team2Id"] = two, ["Team1"] = S(match, "Team1"), ["Team2"] = S(match, "Team2") },
                ["team_vs_history"] = new JsonArray()
            };
            if (one != null && two != null)
            {
                var ended = Table("matches").Where(item => S(item, "status") == "3").OrderByDescending(Kickoff).ToList();
                var coming = Table("matches").Where(item => S(item, "status") == "1").OrderBy(Kickoff).ToList();
                result["team_vs_history"] = Copy(ended.Where(item => Plays(item, one) && Plays(item, two)).Take(5));
                result["team_score"] = new JsonObject { [one] = Copy(ended.Where(item => Plays(item, one)).Take(5)), [two] = Copy(ended.Where(item => Plays(item, two)).Take(5)) };
                result["team_pre"] = new JsonObject { [one] = Copy(coming.Where(item => Plays(item, one)).Take(5)), [two] = Copy(coming.Where(item => Plays(item, two)).Take(5)) };
            }
            return OkData(result);
        }

        int[] VotesOf(JsonObject match)
        {
            var id = S(match, "livecast_id");
            if (!votes.TryGetValue(id, out var counts))
            {
                votes[id] = counts = new int[2];
            }
            return counts;
        }

        JsonNode GetVotes(Req req)
        {
            var counts = VotesOf(FindMatch(req.Need("match_id")));
            return OkData(new JsonObject { ["host"] = counts[0].ToString(), ["visit"] = counts[1].ToString() });
        }

        JsonNode Vote(Req req)
        {
            var counts = VotesOf(FindMatch(req.Need("match_id")));
            var side = req.Need("vote");
            if (side != "host" && side != "visit")
            {
                throw new Fail("vote 只能是 host 或 visit", 2);
            }
            counts[side == "host" ? 0 : 1]++;
            return Ok();
        }

        static HashSet<string> Of(Dictionary<string, HashSet<string>> follows, string token)
        {
            if (!follows.TryGetValue(token, out var ids))
            {
                follows[token] = ids = new HashSet<string>();
            }
            return ids;
        }

        /// <summary>
        /// sports_push/reg: for a device token, flag 1 follows and 0 unfollows a match (type 2,
        /// match_id) or a team (type 1, team_id).
        /// </summary>
        JsonNode Follow(Req req)
        {
            var token = req.Need("token");
            HashSet<string> ids;
            string id;
            switch (req.Need("type"))
            {
                case "2":
                    ids = Of(followedMatches, token);
                    id = S(FindMatch(req.Need("match_id")), "livecast_id");
                    break;
                case "1":
                    ids = Of(followedTeams, token);
                    id = S(FindTeam(req.Need("team_id")), "teamid");
                    break;
                default:
                    throw new Fail("type 只能是 1 或 2", 2);
            }
            switch (req.Need("flag"))
            {
                case "1":
                    ids.Add(id);
                    break;
                case "0":
                    ids.Remove(id);
                    break;
                default:
                    throw new Fail("flag 只能是 0 或 1", 2);
            }
            return Ok();
        }

        /// <summary>
        /// What a device token follows: teams (type 1) or matches (type 2) split as in the match
        /// lists. For matches, status 1 keeps those before date + time and status 3 those from it
        /// on; date 0 (or status 0) keeps them all.
        /// </summary>
        JsonNode Followed(Req req)
        {
            var token = req.Need("token");
            var result = new JsonObject();
            switch (req.Need("type"))
            {
                case "1":
                    var teams = Table("teams").Where(team => Of(followedTeams, token).Contains(S(team, "teamid")));
                    result["team"] = new JsonArray(teams.Select(FollowedTeam).ToArray());
                    break;
                case "2":
                    var matches = Table("matches").Where(match => Of(followedMatches, token).Contains(S(match, "livecast_id")));
                    var date = req["date"] ?? "0";
                    if (date != "0")
                    {
                        var bound = ParseDate(date) + (TimeSpan.TryParse(req["time"], CultureInfo.InvariantCulture, out var time) ? time : TimeSpan.Zero);
                        var status = req["status"];
                        matches = matches.Where(match => status == "1" ? Kickoff(match) < bound : status != "3" || Kickoff(match) >= bound);
                    }
                    result["match"] = Split(matches);
                    break;
                default:
                    throw new Fail("type 只能是 1 或 2", 2);
            }
            return OkData(result);
        }
    }
}
