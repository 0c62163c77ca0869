using System;
using System.IO;
using System.Net;
using System.Net.Http;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Stubs.Portal;
using Xunit;

namespace Jalvabex.Sports.Tests
{
    /// <summary>
    /// The portal tests share global state (ClientProvider, CustomCache.TOKEN, UserInfo.Instance,
    /// stored settings, HttpClient.DefaultProxy), so they run one at a time in this collection.
    /// </summary>
    [CollectionDefinition("Portal")]
    public class PortalCollection : ICollectionFixture<PortalFixture>
    {
    }

    /// <summary>
    /// Starts the portal stand-in on a free loopback port with the data below (dates relative to
    /// today) and points the client at it as its proxy, as a run does with http_proxy.
    /// </summary>
    public class PortalFixture : IDisposable
    {
        public PortalServer Server { get; private set; }

        /// <summary>
        /// The steps must run in order: the data file must exist before the server starts on it,
        /// and the proxy needs the server's actual Url. The proxy is also set before
        /// ClientProvider.init() runs.
        /// </summary>
        public PortalFixture()
        {
            // A GUID in "N" format (32 hex digits, no hyphens) makes the file name unique, so
            // separate runs do not share data files.
            var path = Path.Combine(Path.GetTempPath(), "jalvabex-portal-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(path, Data());
            // Port 0 lets the operating system pick a free port; Server.Url then reports the real
            // address.
            Server = PortalServer.Start(path, "http://127.0.0.1:0");
            // DefaultProxy is static, so this affects every HttpClient in the process that uses
            // the default proxy, not only this fixture's.
            HttpClient.DefaultProxy = new WebProxy(Server.Url);
            ClientProvider.init();
        }

        public void Dispose()
        {
            // Dispose is synchronous, so it blocks until the server has stopped.
            Server.StopAsync().Wait();
        }

        /// <summary>
        /// Local date shifted by offset days, formatted as yyyy-MM-dd; e.g. Day(-3) is three days
        /// before today and Day(0) is today.
        /// </summary>
        public static string Day(int offset)
        {
            // DateTime.Today has no time part, so the result depends only on the calendar day.
            return DateTime.Today.AddDays(offset).ToString("yyyy-MM-dd");
        }

        static string Data()
        {
            // N1 is scheduled 20 minutes from now with status "1", and N2 started three hours ago
            // with status "3". Their dates and times come from these values, formatted to the
            // minute.
            var soon = DateTime.Now.AddMinutes(20);
            var ended = DateTime.Now.AddHours(-3);
            // A $$ raw string, so only doubled braces such as {{Day(-3)}} are interpolated and
            // single braces stay literal JSON. Matches H1 to H6 run from three days ago to five
            // days ahead. Status "3" appears on past dates, "2" on today's H3 and "1" on future
            // ones; X1, N1, N2, T1, B1 and O1 carry only a Title and no teams. matchData is keyed
            // by request path and then by livecast_id. Comment c3 points to c1 through parent, and
            // comment times are fixed strings, not relative ones.
            return $$"""
            {
              "users": [ { "uid": "1001", "user": "fan", "password": "secret", "name": "球迷小王", "small_pic": "s.jpg", "big_pic": "b.jpg" } ],
              "news": [
                { "banner": true, "id": "b1", "title": "前瞻", "content-type": "text", "comment_id": "ty:b1" },
                { "id": "n1", "title": "湖人险胜", "content-type": "text", "comment_id": "ty:n1" },
                { "id": "n2", "title": "组图", "content-type": "slide", "sid": "s1", "album_id": "a1" },
                { "id": "n3", "title": "集锦", "content-type": "video", "video": { "url": "v.mp4" } },
                { "id": "n4", "title": "总决赛专题", "content-type": "108" } ],
              "topics": [ { "cat": "final", "id": "p1", "title": "第一场", "url": "p1", "img": "" }, { "cat": "final", "id": "p2", "title": "第二场", "url": "p2", "img": "p2.jpg" } ],
              "details": [ { "id": "n1", "url": "http://sports.example/n1", "content-type": "text", "title": "湖人险胜", "content": "<p>102-100</p>",
                "images": [ { "url": "n1a.jpg", "width": 640, "height": 400 } ], "video": {}, "comment_id": "ty:n1" } ],
              "albums": [ { "id": "a1", "sid": "s1", "name": "双红会", "images": [ { "id": "i1", "width": 800 }, { "id": "i2", "width": 600 } ] } ],
              "commentNews": [ { "newsid": "ty:n1", "title": "湖人险胜" }, { "newsid": "ty:post", "title": "留言板" } ],
              "comments": [
                { "mid": "c1", "newsid": "ty:n1", "content": "精彩", "time": "2025-06-01 13:10:00", "agree": "2", "config": "wb_screen_name=紫金&wb_user_id=7" },
                { "mid": "c2", "newsid": "ty:n1", "content": "再来", "time": "2025-06-01 13:20:00", "agree": "0" },
                { "mid": "c3", "newsid": "ty:n1", "parent": "c1", "content": "同意", "time": "2025-06-01 13:30:00" },
                { "mid": "p1", "newsid": "ty:post", "content": "第一", "time": "2025-06-01 13:00:00" } ],
              "events": [
                { "id": "nba", "name": "NBA", "type": "basketball", "match": [ { "id": "nba-final", "name": "总决赛" } ] },
                { "id": "epl", "name": "英超", "type": "football", "match": [ { "id": "epl-cup", "name": "超级杯" } ] } ],
              "eventNews": [
                { "league_type": "nba", "title": "旧闻", "categoryid": "1", "img": { "u": "o.jpg" }, "comment_show": 1, "ctime": 100 },
                { "league_type": "nba", "title": "新闻", "categoryid": "2", "img": { "u": "n.jpg" }, "comment_show": 3, "ctime": 200 },
                { "league_type": "epl", "title": "别的", "categoryid": "1", "img": { "u": "e.jpg" }, "ctime": 300 } ],
              "teams": [
                { "teamid": "t1", "tname_cn": "湖人", "team_type": 2, "league_type": "nba", "signs": 5 },
                { "teamid": "t2", "tname_cn": "勇士", "team_type": 2, "league_type": "nba", "signs": 9 },
                { "teamid": "t3", "tname_cn": "曼联", "team_type": 1, "league_type": "epl", "signs": 20 },
                { "teamid": "t4", "tname_cn": "利物浦", "team_type": 1, "league_type": "epl", "signs": 20 } ],
              "homeTeams": { "微博登录uid": [ "t1" ] },
              "matches": [
                { "livecast_id": "H1", "MatchId": "M1", "hot": true, "status": "3", "date": "{{Day(-3)}}", "time": "20:00", "Discipline": "basketball", "league_type": "nba", "Team1Id": "t1", "Team1": "湖人", "Team2Id": "t2", "Team2": "勇士", "Score1": "102", "Score2": "100", "data_from": "nba" },
                { "livecast_id": "X1", "MatchId": "MX", "status": "3", "date": "{{Day(-3)}}", "time": "18:00", "Discipline": "basketball", "league_type": "nba", "Title": "全明星" },
                { "livecast_id": "H2", "MatchId": "M2", "hot": true, "status": "3", "date": "{{Day(-1)}}", "time": "20:00", "Discipline": "football", "league_type": "epl", "Team1Id": "t3", "Team1": "曼联", "Team2Id": "t4", "Team2": "利物浦" },
                { "livecast_id": "H3", "MatchId": "M3", "hot": true, "status": "2", "date": "{{Day(0)}}", "time": "00:00", "Discipline": "basketball", "league_type": "nba", "Team1Id": "t1", "Team1": "湖人", "Team2Id": "t2", "Team2": "勇士" },
                { "livecast_id": "H4", "MatchId": "M4", "hot": true, "status": "1", "date": "{{Day(1)}}", "time": "20:00", "Discipline": "football", "league_type": "epl", "Team1Id": "t3", "Team1": "曼联", "Team2Id": "t4", "Team2": "利物浦" },
                { "livecast_id": "H5", "MatchId": "M5", "hot": true, "status": "1", "date": "{{Day(2)}}", "time": "20:00", "Discipline": "basketball", "league_type": "nba", "Team1Id": "t2", "Team1": "勇士", "Team2Id": "t1", "Team2": "湖人" },
                { "livecast_id": "H6", "MatchId": "M6", "hot": true, "status": "1", "date": "{{Day(5)}}", "time": "20:00", "Discipline": "basketball", "league_type": "nba", "Team1Id": "t1", "Team1": "湖人", "Team2Id": "t2", "Team2": "勇士" },
                { "livecast_id": "N1", "MatchId": "MN1", "status": "1", "date": "{{soon:yyyy-MM-dd}}", "time": "{{soon:HH:mm}}", "Title": "即将开始" },
                { "livecast_id": "N2", "MatchId": "MN2", "status": "3", "date": "{{ended:yyyy-MM-dd}}", "time": "{{ended:HH:mm}}", "Title": "刚结束" },
                { "livecast_id": "T1", "MatchId": "MT", "status": "3", "date": "{{Day(-10)}}", "time": "15:00", "Title": "网球" },
                { "livecast_id": "B1", "MatchId": "MB", "status": "3", "date": "{{Day(-10)}}", "time": "16:00", "Title": "台球" },
                { "livecast_id": "O1", "MatchId": "MO", "status": "3", "date": "{{Day(-10)}}", "time": "17:00", "Title": "排球" } ],
              "matchNews": [
                { "id": "mn1", "match_id": "H1", "news_type": "2", "title": "图文", "pub_time": "2025-06-01 12:00:00", "comment_count": "2" },
                { "id": "mn2", "match_id": "H1", "news_type": "3", "title": "发布会", "pub_time": "2025-06-01 13:00:00" },
                { "id": "mn3", "match_id": "H1", "news_type": "1", "title": "视频", "pub_time": "2025-06-01 14:00:00" } ],
              "videos": [ { "match_id": "H1", "title": "集锦", "href": "v3", "hot": 900, "time_length": 180, "comment": 4 } ],
              "lives": { "H3": [ { "id": "1", "m": "开始" }, { "id": "2", "m": "两分" }, { "id": "3", "m": "三分" }, { "id": "4", "m": "暂停" }, { "id": "5", "m": "罚球" } ] },
              "matchData": {
                "basketball/getmatch": { "H1": { "team1_name_cn": "湖人", "team2_name_cn": "勇士", "quarter": "5", "team1_score": "102", "team2_score": "100",
                  "team1_score1": "25", "team1_score2": "25", "team1_score3": "25", "team1_score4": "20", "team1_score5": "7",
                  "team2_score1": "25", "team2_score2": "25", "team2_score3": "25", "team2_score4": "20", "team2_score5": "5" } },
                "football/matchteamstatics": { "H2": { "t3": { "total_scoring_att": "12", "post_door": 1 }, "t4": { "total_scoring_att": "9", "post_door": 0 } } },
                "livecast/matchEvent": { "H2": [ { "event_code": "goal", "event_code_cn": "进球", "time": "23", "player_name_cn": "丙", "sl_team_id": "t3" } ] },
                "tennis/getmatch": { "T1": { "a_name1_cn": "甲", "b_name1_cn": "乙", "a_score": "2", "b_score": "0", "a_s_1": "6", "a_s_2": "7", "b_s_1": "3", "b_s_2": "5" } },
                "billiard/getmatch": { "B1": { "Team1": "丙", "Team2": "丁", "extra": { "snooker": { "Round": "2", "GameSet": "2,1" }, "snooker_num": [ { "Score1": "70", "Score2": "1" }, { "Score1": "0", "Score2": "88" }, { "Score1": "64", "Score2": "3" } ] } } },
                "common/getMatchHighSpeed": { "O1": { "Team1": "戊", "Team2": "己", "Score1": "3", "Score2": "2", "q": 2, "team1_scores": [ "", "25", "23" ], "team2_scores": [ "", "20", "25" ] } } },
              "nbaTeams": [ { "conference": "west", "name_cn": "勇士", "rank": "2" }, { "conference": "west", "name_cn": "湖人", "rank": "1", "wins_lossees_percent": 0.55 }, { "conference": "east", "name_cn": "凯尔特人", "rank": "1" } ],
              "cbaTeams": [ { "order": 2, "name": "北京", "consec_win": "0", "consec_lose": "2" }, { "order": 1, "name": "广东", "consec_win": "5" } ],
              "nbaPlayers": [ { "category": "1", "ranking": "2", "fullname_cn": "乙" }, { "category": "1", "ranking": "1", "fullname_cn": "甲" }, { "category": "2", "ranking": "1", "fullname_cn": "丙" } ],
              "footballTeams": [ { "league_id": "epl", "group": "", "team_cn": "利物浦", "team_order": 2 }, { "league_id": "epl", "group": "", "team_cn": "曼联", "team_order": 1 } ],
              "footballPlayers": [ { "league": "epl", "board": "13", "num": "1", "player_name": "丙", "item": "25" }, { "league": "epl", "board": "11", "num": "1", "player_name": "戊", "item1": "1", "item2": "8", "item3": "0" } ],
              "tennisPlayers": [ { "category": "atps", "rank": "1", "playername1": "甲" }, { "category": "wtas", "rank": "1", "playername1": "乙", "nation1": "波兰" }, { "category": "wtas", "rank": "8", "playername1": "丙", "nation1": "中国" } ]
            }
            """;
        }
    }
}
