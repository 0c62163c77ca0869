// Stand-in for the sports portal, comment and push servers: teams' current matches, home teams,
// sign-ins with their experience and rank.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Jalvabex.Sports.Stubs.Portal
{
    public partial class PortalServer
    {
        /// <summary>
        /// Home team ids by user id, at most one of each team_type; from the data's "homeTeams".
        /// </summary>
        private readonly Dictionary<string, List<string>> homeTeams = new Dictionary<string, List<string>>();

        /// <summary>
        /// One sign-in a day for a user and team.
        /// </summary>
        private readonly HashSet<(string User, string Team, DateTime Day)> signIns = new HashSet<(string, string, DateTime)>();

        void TeamRoutes()
        {
            foreach (var user in data["homeTeams"] as JsonObject ?? new JsonObject())
            {
                homeTeams[user.Key] = user.Value.AsArray().Select(id => id.ToString()).ToList();
            }
            routes[Site + "sports_client/team_match"] = TeamMatch;
            routes[Site + "sports_uc/sethometeam"] = SetHomeTeam;
            routes[Site + "sports_uc/getHomeTeam"] = HomeTeams;
            routes[Site + "sports_client/exp"] = Experience;
            routes[Site + "sports_uc/singleHometeamRank"] = Rank;
            routes[Site + "sports_uc/signinHomeTeam"] = req =>
            {
                SignIn(req.Need("uid"), FindTeam(req.Need("teamid")));
                return Ok();
            };
        }

        JsonObject FindTeam(string id)
        {
            return Table("teams").FirstOrDefault(team => S(team, "teamid") == id) ?? throw new Fail("没有这支球队 " + id);
        }

        /// <summary>
        /// A team as a followed team (sports_client/attentions).
        /// </summary>
        static JsonNode FollowedTeam(JsonObject team)
        {
            return new JsonObject
            {
                ["team_id"] = S(team, "teamid"),
                ["team_name"] = S(team, "tname_cn"),
                ["team_logo"] = S(team, "logo"),
                ["match_type"] = S(team, "team_type") == "1" ? "football" : "basketball",
                ["league_type"] = S(team, "league_type"),
                ["data_from"] = S(team, "data_from")
            };
        }

        /// <summary>
        /// For each id of the comma list team_id: the team's live match, else its next one, else
        /// its last one.
        /// </summary>
        JsonNode TeamMatch(Req req)
        {
            var result = new JsonObject();
            foreach (var id in req.Need("team_id").Split(','))
            {
                var matches = TeamMatches(S(FindTeam(id), "teamid")).OrderBy(Kickoff).ToList();
                var match = matches.FirstOrDefault(item => S(item, "status") == "2")
                    ?? matches.FirstOrDefault(item => S(item, "status") == "1")
                    ?? matches.LastOrDefault()
                    ?? throw new Fail("这支球队没有比赛 " + id);
                result[id] = match.DeepClone();
            }
            return OkData(result);
        }

        List<string> HomeTeamsOf(string user)
        {
            if (!homeTeams.TryGetValue(user, out var ids))
            {
                homeTeams[user] = ids = new List<string>();
            }
            return ids;
        }

        /// <summary>
        /// Makes teamid the user's home team in place of the one of the same type, and counts the
        /// day's sign-in (the app's sign-in calls this).
        /// </summary>
        JsonNode SetHomeTeam(Req req)
        {
            var user = req.Need("uid");
            var team = FindTeam(req.Need("teamid"));
            var ids = HomeTeamsOf(user);
            ids.RemoveAll(id => S(FindTeam(id), "team_type") == S(team, "team_type"));
            ids.Add(S(team, "teamid"));
            SignIn(user, team);
            return Ok();
        }

        JsonNode HomeTeams(Req req)
        {
            var result = new JsonObject();
            foreach (var id in HomeTeamsOf(req.Need("uid")))
            {
                result[id] = FindTeam(id).DeepClone();
            }
            return OkData(result);
        }

        void SignIn(string user, JsonObject team)
        {
            signIns.Add((user, S(team, "teamid"), DateTime.Today));
        }

        /// <summary>
        /// The team's sign-ins: its "signs" in the data plus those made since.
        /// </summary>
        int SignCount(JsonObject team)
        {
            return (int.TryParse(S(team, "signs"), out var before) ? before : 0) + signIns.Count(sign => sign.Team == S(team, "teamid"));
        }

        /// <summary>
        /// 10 points a sign-in day of this user for this team; a level for every 100 points.
        /// </summary>
        JsonNode Experience(Req req)
        {
            var user = req.Need("user_id");
            var team = S(FindTeam(req.Need("team_id")), "teamid");
            var points = 10 * signIns.Count(sign => sign.User == user && sign.Team == team);
            return OkData(new JsonObject { ["exp_num"] = points.ToString(), ["level"] = (points / 100 + 1).ToString() });
        }

        /// <summary>
        /// The team's sign-in count and its place by that count among the teams of its type.
        /// </summary>
        JsonNode Rank(Req req)
        {
            var team = FindTeam(req.Need("teamid"));
            var count = SignCount(team);
            var rank = 1 + Table("teams").Count(other => S(other, "team_type") == S(team, "team_type") && SignCount(other) > count);
            return OkData(new JsonObject { ["rank"] = rank.ToString(), ["count"] = count.ToString() });
        }
    }
}
