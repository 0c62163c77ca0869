// Stand-in for the sports portal, comment and push servers the client talks to (the hosts in
// 007 BaseUrl and the literal URLs in 007). The client uses it as an HTTP proxy, so requests
// arrive in absolute form with their original Host; each is dispatched on host + path (and on
// _sport_t_/_sport_a_ for sports_all/client_api) and answered from the data file and what earlier
// requests changed (votes, follows, comments, logins, shares, home teams, sign-ins).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Jalvabex.Sports.Stubs.Portal
{
    /// <summary>
    /// A request the server cannot answer: the reply carries this code (never 0) and message.
    /// </summary>
    internal class Fail : Exception
    {
        public Fail(string message, int code = 1) : base(message)
        {
            Code = code;
        }

        public int Code { get; private set; }
    }

    /// <summary>
    /// The parameters of one request: the query (parsed by hand, because the client does not
    /// escape values) and, for a POST, the form. The first value of a repeated name wins.
    /// </summary>
    internal class Req
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public Req(string query, IFormCollection form)
        {
            foreach (var pair in (query ?? "").TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                var key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                values.TryAdd(key, eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1)));
            }
            if (form != null)
            {
                foreach (var field in form)
                {
                    values.TryAdd(field.Key, field.Value.ToString());
                }
            }
        }

        public string this[string key]
        {
            get { return values.TryGetValue(key, out var value) ? value : null; }
        }

        public string Need(string key)
        {
            var value = this[key];
            if (string.IsNullOrEmpty(value))
            {
                throw new Fail("缺少参数 " + key, 2);
            }
            return value;
        }

        public int Int(string key, int fallback)
        {
            return int.TryParse(this[key], out var value) ? value : fallback;
        }

        /// <summary>
        /// A page number or size: missing gives the fallback, anything but a positive number fails.
        /// </summary>
        public int Positive(string key, int fallback)
        {
            if (string.IsNullOrEmpty(this[key]))
            {
                return fallback;
            }
            if (!int.TryParse(this[key], out var value) || value < 1)
            {
                throw new Fail("参数错误 " + key, 2);
            }
            return value;
        }
    }

    /// <summary>
    /// The data file is one JSON object. Most members are arrays of records that carry the
    /// client's JSON names (from the DTOs' [JsonProperty]) plus a few keys of the stand-in's own
    /// that say where a record belongs: users (uid, user, password, …), news (banner), topics
    /// (cat), details, albums (images), videos (collection or match_id), commentNews, comments,
    /// events (with their sub-events in match), eventNews (league_type), teams (team_type, signs,
    /// league_type, data_from), matches (hot, league_type; status 1 not started, 2 live, 3
    /// ended; date yyyy-MM-dd and time), matchNews, nbaTeams, cbaTeams, nbaPlayers (category),
    /// footballTeams, footballPlayers (board), tennisPlayers (category). Objects keyed by id:
    /// homeTeams (user id → team ids), lives (livecast id → commentary, oldest first) and
    /// matchData ("_sport_t_/_sport_a_" → livecast id → the table's data). sample-data.json has
    /// one of each.
    /// </summary>
    public partial class PortalServer
    {
        const string Site = "platform.newsportal.example/";

        private readonly JsonObject data;

        private readonly Dictionary<string, Func<Req, JsonNode>> routes = new Dictionary<string, Func<Req, JsonNode>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Routes whose reply is not wrapped in "result" (the picture album).
        /// </summary>
        private readonly HashSet<string> bareRoutes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private static readonly JsonSerializerOptions JsonOut = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public PortalServer(JsonObject data)
        {
            this.data = data;
            NewsRoutes();
            CommentRoutes();
            MatchRoutes();
            MatchDataRoutes();
            EventRoutes();
            TeamRoutes();
            UserRoutes();
        }

        public WebApplication App { get; private set; }

        /// <summary>
        /// The address it listens on, e.g. http://127.0.0.1:5080; point the client's proxy at it.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Starts serving dataPath on the loopback address at url's port (0 picks a free one).
        /// </summary>
        public static PortalServer Start(string dataPath, string url)
        {
            var server = new PortalServer(JsonNode.Parse(File.ReadAllText(dataPath)).AsObject());
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(options => options.Listen(IPAddress.Loopback, new Uri(url).Port));
            // The event list is asked for gzipped.
            builder.Services.AddResponseCompression();
            var app = builder.Build();
            app.UseResponseCompression();
            app.Run(server.Handle);
            app.StartAsync().GetAwaiter().GetResult();
            server.App = app;
            server.Url = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            return server;
        }

        public Task StopAsync()
        {
            return App.StopAsync();
        }

        private async Task Handle(HttpContext context)
        {
            var request = context.Request;
            var key = request.Host.Host + request.Path.Value;
            var req = new Req(request.QueryString.Value, request.HasFormContentType ? await request.ReadFormAsync() : null);
            if (key == Site + "sports_all/client_api")
            {
                key += " " + req["_sport_t_"] + "/" + req["_sport_a_"];
            }
            if (!routes.TryGetValue(key, out var route))
            {
                context.Response.StatusCode = StatusCodes.Status404NotFound;
                return;
            }
            JsonNode reply;
            // One request at a time: the data and the kept state are plain collections.
            lock (data)
            {
                try
                {
                    reply = route(req);
                }
                catch (Fail fail)
                {
                    var status = new JsonObject { ["status"] = Status(fail.Code, fail.Message) };
                    reply = bareRoutes.Contains(key) ? status : new JsonObject { ["result"] = status };
                }
            }
            context.Response.ContentType = "application/json; charset=utf-8";
            await context.Response.WriteAsync(reply.ToJsonString(JsonOut));
        }

        static JsonObject Status(int code = 0, string msg = "")
        {
            return new JsonObject { ["code"] = code, ["msg"] = msg };
        }

        /// <summary>
        /// {"result":{"status":{"code":0,"msg":""}, …members of result}}
        /// </summary>
        static JsonObject Ok(JsonObject result = null)
        {
            result = result ?? new JsonObject();
            result["status"] = Status();
            return new JsonObject { ["result"] = result };
        }

        /// <summary>
        /// {"result":{"status":{"code":0,"msg":""},"data":data}}
        /// </summary>
        static JsonObject OkData(JsonNode data)
        {
            return Ok(new JsonObject { ["data"] = data });
        }

        // ---- reading the data file ----

        /// <summary>
        /// The records of a top-level array of the data file (none when it is absent).
        /// </summary>
        IEnumerable<JsonObject> Table(string name)
        {
            return Table(data[name]);
        }

        static IEnumerable<JsonObject> Table(JsonNode node)
        {
            return (node as JsonArray ?? new JsonArray()).Select(item => item.AsObject());
        }

        /// <summary>
        /// A record's field as text (numbers too); null when absent.
        /// </summary>
        static string S(JsonNode record, string key)
        {
            return record?[key]?.ToString();
        }

        /// <summary>
        /// A record's field as a number, for ordering; absent or not a number sorts last.
        /// </summary>
        static double N(JsonNode record, string key)
        {
            return double.TryParse(S(record, key), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : double.MaxValue;
        }

        static bool Flag(JsonNode record, string key)
        {
            return record?[key] is JsonValue value && value.TryGetValue(out bool flag) && flag;
        }

        /// <summary>
        /// Copies of the records, ready to go into a reply.
        /// </summary>
        static JsonArray Copy(IEnumerable<JsonNode> records)
        {
            return new JsonArray(records.Select(record => record.DeepClone()).ToArray());
        }

        static DateTime ParseDate(string text)
        {
            if (!DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                throw new Fail("日期格式错误 " + text, 2);
            }
            return date;
        }

        static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
