// Stand-in for the sports portal, comment and push servers: login, the user's profile and
// sharing a text to the user's microblog.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Jalvabex.Sports.Stubs.Portal
{
    public partial class PortalServer
    {
        /// <summary>
        /// User id by access token, one token a login.
        /// </summary>
        private readonly Dictionary<string, string> sessions = new Dictionary<string, string>();

        /// <summary>
        /// What was shared, as "uid: text", in order.
        /// </summary>
        public List<string> SharedTexts { get; } = new List<string>();

        void UserRoutes()
        {
            routes[Site + "sports_uc/login"] = Login;
            routes[Site + "sports_uc/userinfo"] = Profile;
            routes[Site + "sports_uc/share"] = Share;
        }

        /// <summary>
        /// A user of "users" with this user name and password gets a new access token.
        /// </summary>
        JsonNode Login(Req req)
        {
            var user = Table("users").FirstOrDefault(item => S(item, "user") == req.Need("user"));
            if (user == null || S(user, "password") != req.Need("password"))
            {
                throw new Fail("用户名或密码错误", 3);
            }
            var token = Guid.NewGuid().ToString("N");
            sessions[token] = S(user, "uid");
            return OkData(new JsonObject { ["uid"] = S(user, "uid"), ["access_token"] = token });
        }

        JsonObject SessionUser(string token)
        {
            if (!sessions.TryGetValue(token, out var uid))
            {
                throw new Fail("access_token 无效", 4);
            }
            return Table("users").First(user => S(user, "uid") == uid);
        }

        JsonNode Profile(Req req)
        {
            var user = SessionUser(req.Need("access_token"));
            if (S(user, "uid") != req.Need("uid"))
            {
                throw new Fail("uid 与 access_token 不符", 4);
            }
            return OkData(new JsonObject
            {
                ["uid"] = S(user, "uid"),
                ["name"] = S(user, "name"),
                ["small_pic"] = S(user, "small_pic"),
                ["big_pic"] = S(user, "big_pic")
            });
        }

        JsonNode Share(Req req)
        {
            var user = SessionUser(req.Need("access_token"));
            SharedTexts.Add(S(user, "uid") + ": " + req.Need("text"));
            return Ok();
        }
    }
}
