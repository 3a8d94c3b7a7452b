// Stand-in: the federation servers (environment switcher, discovery, authentication and ban tool,
// storage, social, chat, matchmaker, leaderboard, message, asset, configuration/CRM, game portal)
// as one HTTP server on 127.0.0.1 with a free port, run in-process. It keeps what the calls give
// it and computes each answer from that. What an operator would set up (assets, coupons, events,
// the CRM configuration, moderators, bans, portal calls) is set on this object, or read by SetUp
// from a plain JSON file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FederationStandIn
{
    public partial class FederationServer : IAsyncDisposable
    {
        /// <summary>A refusal, answered with its HTTP status.</summary>
        private class Refused : Exception
        {
            public readonly int Status;

            public Refused(int status, string message) : base(message)
            {
                Status = status;
            }
        }

        /// <summary>A player's account and everything kept for it.</summary>
        private class Account
        {
            public string FedId;
            public List<string> Credentials = new List<string>();
            public string Password;
            public JObject Profile = new JObject();
            public int Version = 1;
            public Dictionary<string, string> Visibility = new Dictionary<string, string>();
            public Dictionary<string, byte[]> Data = new Dictionary<string, byte[]>();
            public Dictionary<string, HashSet<string>> Connections = new Dictionary<string, HashSet<string>>();
            public Dictionary<string, List<JObject>> Inbox = new Dictionary<string, List<JObject>>();
            public string StatusLine = "";
            public string ClientId;
            public DateTime StatusChanged = DateTime.UtcNow;
            public bool Banned;
            public bool ChatBanned;

            public string Credential => Credentials[0];
        }

        private class Token
        {
            public Account Account;      // who the token acts for
            public Account Authorized;   // who authenticated
            public DateTime Expires;
        }

        private readonly object sync = new object();
        private readonly WebApplication app;
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, Token> tokens = new Dictionary<string, Token>();
        private readonly HashSet<string> bans = new HashSet<string>();
        private readonly List<(string Transport, JToken Body)> toEveryPlayer = new List<(string, JToken)>();
        private int nextId;

        /// <summary>The datacenter the environment switcher offers.</summary>
        public string Datacenter { get; set; } = "local";

        public TimeSpan TokenLifetime { get; set; } = TimeSpan.FromHours(1);

        /// <summary>The server's address, http://127.0.0.1:port.</summary>
        public string Url { get; private set; }

        /// <summary>The environment switcher's address, which the client is given.</summary>
        public string EnvironmentSwitcher => Url + "/eve";

        private FederationServer()
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:0");
            app = builder.Build();
            app.Use(async (context, next) =>
            {
                try
                {
                    await next();
                }
                catch (Refused refused)
                {
                    context.Response.StatusCode = refused.Status;
                    await context.Response.WriteAsync(refused.Message);
                }
            });
            MapDiscovery();
            MapAuthentication();
            MapBanTool();
            MapStorage();
            MapSocial();
            MapGroups();
            MapChat();
            MapMatchmaker();
            MapScoresAndMessages();
            MapAssets();
        }

        public static async Task<FederationServer> StartAsync()
        {
            var server = new FederationServer();
            await server.app.StartAsync();
            server.Url = server.app.Urls.First().TrimEnd('/');
            return server;
        }

        public async ValueTask DisposeAsync()
        {
            await app.StopAsync();
            await app.DisposeAsync();
        }

        /// <summary>Makes every access token given so far expire now.</summary>
        public void ExpireTokens()
        {
            lock (sync)
            {
                foreach (var token in tokens.Values)
                    token.Expires = DateTime.UtcNow;
            }
        }

        /// <summary>Sets up what an operator would, from the plain JSON file at path: "crm" (the CRM
        /// configuration), "assets" ({ "client_id", "name", "data" as text, "metadata" }), "coupons"
        /// ({ "client_id", "code", "gives" }), "events" (as AddEvent takes them), "moderators" (credential:
        /// password), "ban_reasons", "bans" (the credentials of banned accounts) and "messages" ({ "transport",
        /// "body" }, each to every player).</summary>
        public void SetUp(string path)
        {
            var setup = JObject.Parse(System.IO.File.ReadAllText(path));
            if (setup["crm"] is JObject crm)
                CrmConfig = crm;
            foreach (var asset in setup["assets"] ?? new JArray())
                AddAsset((string)asset["client_id"], (string)asset["name"], Encoding.UTF8.GetBytes((string)asset["data"] ?? ""), asset["metadata"] as JObject);
            foreach (var coupon in setup["coupons"] ?? new JArray())
                AddCoupon((string)coupon["client_id"], (string)coupon["code"], coupon["gives"]);
            foreach (JObject socialEvent in setup["events"] ?? new JArray())
                AddEvent(socialEvent);
            foreach (var moderator in (setup["moderators"] as JObject ?? new JObject()).Properties())
                Moderators[moderator.Name] = (string)moderator.Value;
            BanReasons.AddRange(setup["ban_reasons"]?.Select(x => (string)x) ?? Enumerable.Empty<string>());
            foreach (var message in setup["messages"] ?? new JArray())
                MessageEveryPlayer((string)message["transport"], message["body"]);
            lock (sync)
            {
                foreach (string credential in setup["bans"] ?? new JArray())
                    bans.Add(credential);
                foreach (var account in accounts.Values.Where(x => x.Credentials.Any(bans.Contains)))
                    account.Banned = true;
            }
        }

        /// <summary>An operator's message, on that transport, to every player: those who sign in later too.</summary>
        public void MessageEveryPlayer(string transport, JToken body)
        {
            lock (sync)
            {
                toEveryPlayer.Add((transport, body));
                foreach (var account in accounts.Values)
                    Deliver(account, transport, null, body);
            }
        }

        /// <summary>Puts a message in the inbox of the account on that transport; its id.</summary>
        private string Deliver(Account to, string transport, string from, JToken body)
        {
            if (!to.Inbox.ContainsKey(transport))
                to.Inbox[transport] = new List<JObject>();
            var message = new JObject { ["id"] = NewId("message_"), ["from"] = from, ["date"] = DateTime.UtcNow, ["body"] = body };
            to.Inbox[transport].Add(message);
            return (string)message["id"];
        }

        private string NewId(string prefix) => prefix + (++nextId);

        private static string Query(HttpContext context, string name) => context.Request.Query.TryGetValue(name, out var value) ? value.ToString() : null;

        private static int QueryInt(HttpContext context, string name, int fallback) => int.TryParse(Query(context, name), out int value) ? value : fallback;

        private static bool QueryBool(HttpContext context, string name) => Query(context, name) == "true";

        private static async Task<string> Body(HttpContext context)
        {
            using (var reader = new System.IO.StreamReader(context.Request.Body, Encoding.UTF8))
                return await reader.ReadToEndAsync();
        }

        private static IResult Json(JToken token) => Results.Content(token == null ? "null" : token.ToString(Formatting.None), "application/json");

        private static JObject Parameters(HttpContext context)
        {
            var result = new JObject();
            foreach (var pair in context.Request.Query.Where(x => x.Key != "access_token"))
                result[pair.Key] = pair.Value.ToString();
            return result;
        }

        /// <summary>The account the request's access token acts for.</summary>
        private Account Caller(HttpContext context)
        {
            string access = Query(context, "access_token");
            if (access == null || !tokens.TryGetValue(access, out Token token) || token.Expires <= DateTime.UtcNow)
                throw new Refused(401, "Invalid or expired access token");
            return token.Account;
        }

        /// <summary>The account a credential names: "me" is the caller; "fed_id:..." a fed id; else a login credential.</summary>
        private Account Find(string credential, Account caller)
        {
            if (credential == "me")
                return caller;
            Account account = credential.StartsWith("fed_id:") ? accounts.GetValueOrDefault(credential) : accounts.Values.FirstOrDefault(x => x.Credentials.Contains(credential));
            return account ?? throw new Refused(404, "No user " + credential);
        }

        private bool IsOnline(Account account) => tokens.Values.Any(x => x.Account == account && x.Expires > DateTime.UtcNow);

        private void MapDiscovery()
        {
            app.MapGet("/eve/config/{clientId}/datacenters", (string clientId) => Json(new JArray(new JObject { ["name"] = Datacenter, ["preferred"] = true })));
            app.MapGet("/eve/config/{clientId}/datacenters/{datacenter}/urls", (string clientId, string datacenter) =>
            {
                if (datacenter != Datacenter)
                    throw new Refused(404, "No datacenter " + datacenter);
                return Json(new JObject { ["status"] = "ok", ["pandora"] = Url + "/pandora", ["game_portal"] = Url + "/game_portal" });
            });
            string[] hosted = { "auth", "storage", "social", "groupchat", "matchmaker", "leaderboard", "message", "asset", "config" };
            app.MapGet("/pandora/locate/{service}", (string service) =>
            {
                if (!hosted.Contains(service))
                    throw new Refused(404, "No service " + service);
                return Results.Text(Url + "/" + service);
            });
        }

        private void MapAuthentication()
        {
            app.MapPost("/auth/authorize", (HttpContext context) =>
            {
                string username = Query(context, "username");
                lock (sync)
                {
                    var account = accounts.Values.FirstOrDefault(x => x.Credentials.Contains(username));
                    if (account == null)
                    {
                        // A credential seen for the first time makes its account.
                        account = new Account { FedId = NewId("fed_id:"), Password = Query(context, "password") };
                        account.Credentials.Add(username);
                        account.Banned = bans.Contains(username);
                        foreach (var (transport, body) in toEveryPlayer)
                            Deliver(account, transport, null, body);
                        account.Profile["created"] = DateTime.UtcNow;
                        accounts[account.FedId] = account;
                    }
                    else if (account.Password != Query(context, "password"))
                        throw new Refused(401, "Wrong password");
                    if (account.Banned)
                        throw new Refused(403, "Banned");

                    var actsFor = Query(context, "for_username") is string forUser ? Find(forUser, account) : account;
                    account.ClientId = Query(context, "client_id");
                    account.Profile["last_session"] = DateTime.UtcNow;
                    account.Profile["current_client_id"] = account.ClientId;
                    string access = Guid.NewGuid().ToString("N");
                    tokens[access] = new Token { Account = actsFor, Authorized = account, Expires = DateTime.UtcNow + TokenLifetime };
                    return Json(new JObject
                    {
                        ["access_token"] = access,
                        ["expires_in"] = (int)TokenLifetime.TotalSeconds,
                        ["scope"] = Query(context, "scope"),
                        ["fed_id"] = account.FedId,
                        ["for_fed_id"] = actsFor.FedId,
                    });
                }
            });
            app.MapGet("/auth/users/me/credentials", (HttpContext context) =>
            {
                lock (sync)
                    return Json(new JArray(Caller(context).Credentials));
            });
            app.MapPost("/auth/users/me/alias", (HttpContext context) =>
            {
                lock (sync)
                {
                    // The account's alias is a credential of its own, made at the first call.
                    var account = Caller(context);
                    string alias = account.Credentials.FirstOrDefault(x => x.StartsWith("alias:")) ?? NewId("alias:");
                    if (!account.Credentials.Contains(alias))
                        account.Credentials.Add(alias);
                    return Json(new JObject { ["alias"] = alias.Substring("alias:".Length) });
                }
            });
            app.MapGet("/auth/users/{credential}", (string credential) =>
            {
                lock (sync)
                    return Json(new JObject { ["fed_id"] = Find(credential, null).FedId });
            });
        }
    }
}
