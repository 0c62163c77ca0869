/*
 * Runs the app's match, data-table, event, team, reminder, token and network-error services over
 * HTTP and checks their results against fixed expectations. PortalFixture is passed in through the
 * constructor. Every test is in the Portal collection, so xUnit runs them one at a time and they
 * share the fixture's server and process state. Tests that follow matches or teams, or load
 * reminders, call TokenProvider.Init first so CustomCache.TOKEN is filled. Tests that reroute the
 * process-wide HttpClient.DefaultProxy point it back at the fixture server in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Common;
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.News;
using Jalvabex.Sports.Domain.Notify;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.Domain.Services.Match.Data;
using Jalvabex.Sports.Domain.Services.Match.Loader;
using Jalvabex.Sports.Domain.Services.Notify;
using Jalvabex.Sports.Domain.Services.Settings;
using Jalvabex.Sports.Domain.Services.Team;
using Jalvabex.Sports.Domain.Settings;
using Jalvabex.Sports.Domain.Team;
using Jalvabex.Sports.Server.Common;
using Jalvabex.Sports.Server.Common.CustomExceptions;
using Jalvabex.Sports.Server.Common.RequestModel;
using Jalvabex.Sports.Server.Services;
using Jalvabex.Sports.Server.Services.Match;
using Jalvabex.Sports.Server.Services.News.Imp;
using Jalvabex.Sports.Storage.Common;
using Xunit;
using static Jalvabex.Sports.Tests.PortalFixture;

namespace Jalvabex.Sports.Tests
{
    /// <summary>
    /// Matches, data tables, events, teams, reminders and settings through 006 as the app calls
    /// it, against the portal stand-in; then the errors those calls surface.
    /// </summary>
    [Collection("Portal")]
    public class PortalMatchTests
    {
        /// <summary>
        /// Shared fixture; its Server.Url is the proxy address restored after the tests that break
        /// the network on purpose.
        /// </summary>
        private readonly PortalFixture portal;

        public PortalMatchTests(PortalFixture portal)
        {
            this.portal = portal;
        }

        /// <summary>
        /// Flattens the groups into match IDs, in group order and then list order, so assertions
        /// can compare ordered sequences.
        /// </summary>
        static IEnumerable<string> Ids(IEnumerable<MatchGroupModel> groups)
        {
            return groups.SelectMany(group => group.MatchList).Select(match => match.Id);
        }

        [Fact]
        public async Task HotListLoadsFutureThenPastDaysAndPicksTheLiveMatch()
        {
            var loader = new MatchByHotLoader();
            // The date assertions expect only what these loads return, so ClearData runs before
            // any Load.
            loader.ClearData();

            var groups = await loader.Load(HotMatchLoadDirect.Future);
            Assert.Equal(new[] { Day(0), Day(1), Day(2) }, groups.Select(group => group.MatchDate));
            // From the three future days just loaded, GetCurrentMatchModel is expected to pick M3.
            Assert.Equal("M3", new MatchServices().GetCurrentMatchModel(groups).Id);

            await loader.Load(HotMatchLoadDirect.Pass);
            // The same groups instance from the first Load is checked again without reassignment.
            // The Pass load is therefore expected to put Day(-3) and Day(-1) in front of the
            // existing days in that list.
            Assert.Equal(new[] { Day(-3), Day(-1), Day(0), Day(1), Day(2) }, groups.Select(group => group.MatchDate));
        }

        [Fact]
        public async Task DateEventAndTeamLoadersListTheirMatches()
        {
            var byDate = await new MatchByDateLoader(Day(1)).Load(HotMatchLoadDirect.Future);
            // Loading forward from Day(1) yields Day(1), Day(2) and Day(5); Day(3) and Day(4) get
            // no group.
            Assert.Equal(new[] { Day(1), Day(2), Day(5) }, byDate.Select(group => group.MatchDate));

            var byEvent = new MatchByEventLoader("epl");
            byEvent.ClearData();
            Assert.Equal(new[] { "M4" }, Ids(await byEvent.Load(HotMatchLoadDirect.Future)));

            var byTeam = new MatchByTeamLoader("t3");
            byTeam.ClearData();
            await byTeam.Load(HotMatchLoadDirect.Future);
            // Two Future loads come before the Pass load. The expected IDs hold M2 and M4 once
            // each, so repeated paging must not duplicate a match.
            await byTeam.Load(HotMatchLoadDirect.Future);
            Assert.Equal(new[] { "M2", "M4" }, Ids(await byTeam.Load(HotMatchLoadDirect.Pass)));
        }

        [Fact]
        public async Task AFollowedMatchIsListedUntilUnfollowed()
        {
            // Fills CustomCache.TOKEN before the follow calls below.
            await new TokenProvider().Init();
            var subscribe = new MatchSubscribeServices();
            var match = new MatchInfoModel { Id = "M4", LivecastId = "H4" };

            await subscribe.SubscribeAddOrCancelMatch(match);
            var followed = await new MatchBySubscribeLoader().Load(HotMatchLoadDirect.Future);
            Assert.Contains(followed.SelectMany(group => group.MatchList), item => item.Id == "M4" && item.IsSubscribe);

            // A second call with the same match toggles the follow off, so M4 must drop out of a
            // freshly loaded list.
            await subscribe.SubscribeAddOrCancelMatch(match);
            Assert.DoesNotContain("M4", Ids(await new MatchBySubscribeLoader().Load(HotMatchLoadDirect.Future)));
        }

        [Fact]
        public async Task FollowedMatchesPageBackWithoutRepeating()
        {
            await new TokenProvider().Init();
            await new MatchSubscribeServices().SubscribeAddOrCancelMatch(new MatchInfoModel { Id = "M1", LivecastId = "H1" });
            var loader = new MatchBySubscribeLoader();

            var followed = Ids(await loader.Load(HotMatchLoadDirect.Future)).ToList();

            Assert.Contains("M1", followed);
            // The list read after paging back must equal the first result in the same order, with
            // nothing added twice.
            Assert.Equal(followed, Ids(await loader.Load(HotMatchLoadDirect.Pass)));
        }

        [Fact]
        public async Task DateStripCountsAllAndHotMatchesOfEachDay()
        {
            var days = await new MatchDateServices().LoadMatchDate(Day(-3), Day(-2));

            Assert.Equal(new[] { Day(-3), Day(-2) }, days.Select(day => day.Date));
            // Counts come back as strings. A day with no matches, Day(-2), still appears, with "0"
            // for both counts.
            Assert.Equal(new[] { "2", "0" }, days.Select(day => day.TotalCount));
            Assert.Equal(new[] { "1", "0" }, days.Select(day => day.HotCount));
        }

        [Fact]
        public async Task LiveCommentaryPagesBackFromTheNewest()
        {
            var live = new MatchLiveServices();
            var match = new MatchInfoModel { LivecastId = "H3" };

            var first = await live.LoadMatchLiveList(match, 2, 0);
            // The second page passes the last shown entry's ID, "4" from the first page. With a
            // page size of 2 it gets the next two older entries, "3" and "2".
            var next = await live.LoadMatchLiveList(match, 2, 1, first[1].Id);

            Assert.Equal(new[] { "5", "4" }, first.Select(entry => entry.Id));
            Assert.Equal(new[] { "3", "2" }, next.Select(entry => entry.Id));
        }

        [Fact]
        public async Task AVoteIsCounted()
        {
            var votes = new MatchTeamVoteServices();

            await votes.VoteTeam("M3", TeamEnum.host);

            // After one host vote the tuple is expected to be (1.0, 0.0), with the host value
            // first.
            Assert.Equal(Tuple.Create(1.0, 0.0), await votes.LoadTeamVote("M3"));
        }

        [Fact]
        public async Task MatchNewsPagesByTimeAndVideosAreListed()
        {
            var match = new MatchInfoModel { LivecastId = "H1", VideoUrl = "v", IfRotateVideo = "0" };
            var news = new MatchCommonNewsLoader(match);

            Assert.Equal(new[] { "mn2", "mn1" }, (await news.Load()).Select(item => item.Id));
            // The first Load returns both news items, newest first. A second Load on the same
            // loader finds nothing further and returns an empty list.
            Assert.Empty(await news.Load());
            Assert.Equal("集锦", (await new MatchVideoNewsLoader(match).Load()).Single().Title);
        }

        [Fact]
        public async Task EachSportHasItsDataTable()
        {
            // Init hands the provider a match carrying only the livecast ID and, where given,
            // DataFrom; Load then builds the tables. DataFrom stays null for the sports whose
            // assertions pass none.
            async Task<List<MatchDataModel>> Load(MatchDataProvider provider, string livecastId, string dataFrom = null)
            {
                provider.Init(new MatchInfoModel { LivecastId = livecastId, DataFrom = dataFrom });
                return await provider.Load();
            }

            // Each table's Data is a list of string rows, so [0].Data[0] is the first row of the
            // first table.
            Assert.Equal(new[] { "12", "射门", "9" }, (await Load(new FootballMatchStatisticsDataProvider(), "H2", "opta"))[0].Data[0]);
            Assert.Equal(new[] { "湖人", "25", "25", "25", "20", "7", "102" }, (await Load(new BasketballMatchStatisticsDataProvider(), "H1", "nba"))[0].Data[1]);
            Assert.Equal(new[] { "甲", "6", "7", "2" }, (await Load(new TennisMatchStatisticsDataProvider(), "T1"))[0].Data[1]);
            Assert.Equal(new[] { "比赛统计-上半场", "比赛统计-下半场" }, (await Load(new BilliardMatchStatisticsDataProvider(), "B1")).Select(table => table.Header));
            Assert.Equal(new[] { "戊", "25", "23", "3" }, (await Load(new OtherMatchStatisticsDataProvider(), "O1"))[0].Data[1]);
            // Headers may repeat here, one table per entry, so five tables carry three distinct
            // headers.
            Assert.Equal(new[] { "历史交锋", "近期战绩", "近期战绩", "未来比赛", "未来比赛" }, (await Load(new CommonMatchDataProvider(), "H3")).Select(table => table.Header));
            Assert.Equal("进球", (await new MatchDataServices().LoadFootballTimelineData("H2")).Single().EventCodeCn);
        }

        [Fact]
        public async Task EventsAndTheirNewsAreListed()
        {
            var events = await new MatchEventServices().LoadEventList();
            // Events come in the order the service returns them, not sorted by ID.
            Assert.Equal(new[] { "nba", "nba-final", "epl" }, events.Select(item => item.EventId));

            var news = new EventNewsLoader("nba");
            var first = await news.Load();
            Assert.Equal(new[] { "新闻", "旧闻" }, first.Select(item => item.Title));
            Assert.Equal(NewsContentType.Normal, first[0].ContentType);
            // Like the match news loader, a second Load after the only page returns empty.
            Assert.Empty(await news.Load());
        }

        [Fact]
        public async Task EachRankingProviderBuildsItsTables()
        {
            // Init takes an optional event ID. Only the football providers below get one ("epl");
            // the others get null.
            async Task<List<MatchDataModel>> Load(EventDataProvider provider, string eventId = null)
            {
                provider.Init(eventId);
                return await provider.Load();
            }
            // Skips row 0, the header row, and reads one cell from each remaining row. For
            // example, column 4 of the second NBA table gives "55%" and "0%".
            IEnumerable<string> Column(MatchDataModel table, int column) => table.Data.Skip(1).Select(row => row[column]);

            var nba = await Load(new NBATeamRankingDataProvider());
            Assert.Equal(new[] { "湖人", "勇士" }, Column(nba[1], 1));
            Assert.Equal(new[] { "55%", "0%" }, Column(nba[1], 4));
            Assert.Equal(new[] { "5连胜", "2连负" }, Column((await Load(new CBATeamRankingDataProvider()))[0], 9));
            var nbaPlayers = await Load(new NBAPlayerRankingDataProvider());
            // The NBA player provider is expected to build nine tables.
            Assert.Equal(9, nbaPlayers.Count);
            Assert.Equal(new[] { "甲", "乙" }, Column(nbaPlayers[0], 1));
            Assert.Equal(new[] { "曼联", "利物浦" }, Column((await Load(new FootballTeamRankingDataProvider(), "epl"))[0], 1));
            // Reads whole row 1 of the third table; a null cell in a row is expected to stay null
            // rather than become an empty string.
            Assert.Equal(new[] { "1", "戊", null, "1", "8", "0" }, (await Load(new FootballPlayerRankingDataProvider(), "epl"))[2].Data[1]);
            Assert.Equal(new[] { "丙" }, Column((await Load(new TennisPlayerRankingDataProvider()))[2], 1));
        }

        [Fact]
        public async Task HomeTeamSignInExperienceAndRank()
        {
            // Binds a free loopback port and stops the listener, so connections to that port are
            // refused. The endpoint is read while the listener is still running.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            HttpClient.DefaultProxy = new WebProxy("http://" + closed.LocalEndpoint);
            closed.Stop();
            try
            {
                // With the proxy refusing connections, GetHomeTeam is expected to raise
                // NetworkBrokenNotFound2Exception.
                await Assert.ThrowsAsync<NetworkBrokenNotFound2Exception>(() => HomeTeamServices.Instance.GetHomeTeam());
            }
            finally
            {
                // DefaultProxy is process-wide, so it is restored even if the assertion fails;
                // otherwise every later test would fail to connect.
                HttpClient.DefaultProxy = new WebProxy(portal.Server.Url);
            }
            Assert.Equal("M3", (await HomeTeamServices.Instance.GetHomeTeam()).Single(team => team.Id == "t1").MatchInfo.Id);

            var signed = new TeamDetailModel { TeamId = "t3", Type = TeamTypeEnum.Football, IsHomeTeam = true };
            var sign = new TeamSignServices();
            // SignInHomeTeam must run before LoadExpAndRank. The latter fills Exp, Level, Rank and
            // SignNumber on the same model, and these are checked below.
            await sign.SignInHomeTeam(signed);
            await sign.LoadExpAndRank(signed);

            Assert.True(await sign.IsSignTeam(TeamTypeEnum.Football));
            Assert.True(await HomeTeamServices.Instance.IsHomeTeam("t3"));
            Assert.Equal(new[] { "10", "1", "1", "21" }, new[] { signed.Exp, signed.Level, signed.Rank, signed.SignNumber });
        }

        [Fact]
        public async Task AFollowedTeamIsListedWithItsNextMatch()
        {
            await new TokenProvider().Init();
            // With nothing followed yet, LoadSubscribeTeam is expected to return null, not an
            // empty list.
            Assert.Null(await new SubscribeTeamServices().LoadSubscribeTeam());

            // Follows team t3 under event epl directly through the IMatchRestServices resolved by
            // Ioc.
            await Ioc<IMatchRestServices>.Create().AddOrCancelSubscribe(SubscribeFlagEnum.Add, SubscribeTypeEnum.Team, "t3", "epl");

            var team = (await new SubscribeTeamServices().LoadSubscribeTeam()).Single();
            Assert.Equal(TeamTypeEnum.Football, team.TeamType);
            Assert.Equal("M4", team.MatchInfo.Id);
        }

        [Fact]
        public async Task RemindersComeOnceForAFollowedMatchStartingSoonAndOneThatEnded()
        {
            await new TokenProvider().Init();
            var subscribe = new MatchSubscribeServices();
            await subscribe.SubscribeAddOrCancelMatch(new MatchInfoModel { Id = "MN1", LivecastId = "N1" });
            await subscribe.SubscribeAddOrCancelMatch(new MatchInfoModel { Id = "MN2", LivecastId = "N2" });
            var notify = new NotifyServices();

            var sent = await notify.LoadNotifyModels();

            // MN1 is expected to give a start reminder and MN2 an end reminder. Labels are sorted
            // so the check ignores the order returned: "end MN2" sorts before "start MN1".
            Assert.Equal(new[] { "end MN2", "start MN1" }, sent.Select(item => (item is StartNotifyModel ? "start " : "end ") + item.Match.Id).OrderBy(text => text));
            // A second load returns nothing, so each reminder is expected only once.
            Assert.Empty(await notify.LoadNotifyModels());
        }

        [Fact]
        public async Task TheDeviceTokenIsMadeOnceAndReused()
        {
            await new TokenProvider().Init();
            var token = CustomCache.TOKEN;
            // Clears only the in-memory copy. The second Init must then restore the same token
            // from stored settings rather than make a new one.
            CustomCache.TOKEN = null;

            await new TokenProvider().Init();

            Assert.NotNull(token);
            Assert.Equal(token, CustomCache.TOKEN);
            Assert.Equal(token, (await StorageProvider.Setting<SettingsConfig>().Get()).DeviceToken);
        }

        [Fact]
        public async Task NetworkFailuresSurfaceAsNetworkBrokenExceptions()
        {
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            // Reads the port of a listener that is then stopped, so a proxy on this port refuses
            // connections.
            var closedPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            var silent = new TcpListener(IPAddress.Loopback, 0);
            // This listener stays open but never accepts or answers, so connections are made yet
            // no response ever comes back.
            silent.Start();
            try
            {
                HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + closedPort);
                await Assert.ThrowsAsync<NetworkBrokenNotFound2Exception>(() => new NewsRestServices().LoadNewsListAsync(1));

                HttpClient.DefaultProxy = new WebProxy("http://" + silent.LocalEndpoint);
                var slow = new RestRequest { Url = BaseUrl.Site + "news/news", TimeOut = TimeSpan.FromMilliseconds(300) };
                // With a 300 ms timeout and a proxy that never replies, Download is expected to
                // raise NetworkBrokenCanceledException rather than hang.
                await Assert.ThrowsAsync<NetworkBrokenCanceledException>(() => ClientProvider.Download(slow));
            }
            finally
            {
                silent.Stop();
                // Stopping the silent listener and restoring the fixture proxy run even if an
                // assertion throws, so later tests reach the server again.
                HttpClient.DefaultProxy = new WebProxy(portal.Server.Url);
            }
            // With the proxy restored, a request to an unknown page is expected to raise
            // NetworkBrokenWeirdException.
            await Assert.ThrowsAsync<NetworkBrokenWeirdException>(() => ClientProvider.Message<string>(new RestRequest { Url = BaseUrl.Site + "no_such_page" }));
        }
    }
}
