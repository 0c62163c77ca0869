// Stand-in for the sports portal, comment and push servers: a match's data tables (basketball,
// football, tennis, billiards, other sports, the football timeline).
using System.Text.Json.Nodes;

namespace Jalvabex.Sports.Stubs.Portal
{
    public partial class PortalServer
    {
        void MatchDataRoutes()
        {
            string[] tables =
            {
                "basketball/getmatch", "basketball/matchplayerstatics", "livecast/matchEvent", "football/matchlineup",
                "football/matchteamstatics", "tennis/getmatch", "billiard/getmatch", "common/getMatchHighSpeed"
            };
            foreach (var table in tables)
            {
                routes[Site + "sports_all/client_api " + table] = req => OkData(MatchTable(table, req));
            }
        }

        /// <summary>
        /// The match's table of this kind: "matchData" → "_sport_t_/_sport_a_" → livecast id.
        /// </summary>
        JsonNode MatchTable(string table, Req req)
        {
            var id = S(FindMatch(req.Need("id")), "livecast_id");
            return data["matchData"]?[table]?[id]?.DeepClone() ?? throw new Fail("这场比赛没有这项数据 " + id);
        }
    }
}
