// Stand-in: the federation's ban tool, storage, leaderboard, message, asset, configuration (CRM)
// and game portal services, answering from the accounts and what the operator set up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FederationStandIn
{
    public partial class FederationServer
    {
        private readonly List<JObject> campaigns = new List<JObject>();
        private readonly Dictionary<string, Dictionary<string, (byte[] Data, JObject Metadata)>> assets = new Dictionary<string, Dictionary<string, (byte[], JObject)>>();
        private readonly Dictionary<string, (JToken Gives, HashSet<string> RedeemedBy)> coupons = new Dictionary<string, (JToken, HashSet<string>)>();
        private readonly Dictionary<string, Dictionary<string, long>> leaderboards = new Dictionary<string, Dictionary<string, long>>();

        /// <summary>Moderators of the ban tool: their credential and password.</summary>
        public Dictionary<string, string> Moderators { get; } = new Dictionary<string, string>();

        /// <summary>The reasons the ban tool offers.</summary>
        public List<string> BanReasons { get; } = new List<string>();

        /// <summary>The CRM configuration: "base" values, and "segments", each of which sets its
        /// "set" values for the players whose profile holds every value of its "when".</summary>
        public JObject CrmConfig { get; set; } = new JObject();

        /// <summary>The game portal's calls by name: given the caller's fed id and the call's
        /// parameters, they give the answer.</summary>
        public Dictionary<string, Func<string, JObject, JToken>> PortalCalls { get; } = new Dictionary<string, Func<string, JObject, JToken>>();

        public void AddAsset(string clientId, string name, byte[] data, JObject metadata = null)
        {
            lock (sync)
            {
                if (!assets.ContainsKey(clientId))
                    assets[clientId] = new Dictionary<string, (byte[], JObject)>();
                assets[clientId][name] = (data, metadata ?? new JObject());
            }
        }

        /// <summary>A coupon of the client id that gives each player who redeems it the value, once.</summary>
        public void AddCoupon(string clientId, string code, JToken gives)
        {
            lock (sync)
                coupons[clientId + "/" + code] = (gives, new HashSet<string>());
        }

        private void MapBanTool()
        {
            Action<HttpContext> moderator = context =>
            {
                if (!Moderators.TryGetValue(Query(context, "bantool_credential") ?? "", out string password) || password != Query(context, "bantool_password"))
                    throw new Refused(401, "Not a moderator");
            };
            app.MapGet("/auth/bantool/actions", (HttpContext context) => { moderator(context); return Json(new JArray("Ban", "ChatBan")); });
            app.MapGet("/auth/bantool/reasons", (HttpContext context) => { moderator(context); lock (sync) return Json(new JArray(BanReasons)); });
            app.MapGet("/auth/bantool/assets", (HttpContext context) =>
            {
                moderator(context);
                lock (sync)
                    return Json(new JArray(accounts.Values.Select(x => x.ClientId).Where(x => x != null).Distinct()));
            });
            app.MapPost("/auth/bantool/campaigns", async (HttpContext context) =>
            {
                moderator(context);
                var campaign = JObject.Parse(await Body(context));
                lock (sync)
                {
                    var users = campaign["users"].Select(x => Find((string)x["credential"], null)).ToList();
                    var actions = campaign["actions"].Select(x => (string)x).ToList();
                    foreach (var user in users)
                    {
                        user.Banned |= actions.Contains("Ban");
                        user.ChatBanned |= actions.Contains("ChatBan");
                        if (user.Banned)
                            foreach (var token in tokens.Values.Where(x => x.Authorized == user))
                                token.Expires = DateTime.UtcNow;
                    }
                    campaign["id"] = NewId("campaign_");
                    campaign["creator"] = Query(context, "bantool_credential");
                    campaign["date"] = DateTime.UtcNow;
                    campaigns.Add(campaign);
                    return Json(campaign);
                }
            });
            app.MapGet("/auth/bantool/campaigns", (HttpContext context) =>
            {
                moderator(context);
                int page = QueryInt(context, "page", 1), pageLimit = QueryInt(context, "page_limit", 20);
                string id = Query(context, "id"), creator = Query(context, "creator"), action = Query(context, "action"), types = Query(context, "accounts_type");
                DateTime start = DateTime.TryParse(Query(context, "start"), out var s) ? s.ToUniversalTime() : DateTime.MinValue;
                DateTime end = DateTime.TryParse(Query(context, "end"), out var e) ? e.ToUniversalTime() : DateTime.MaxValue;
                lock (sync)
                {
                    var found = campaigns.Where(x => (id == null || (string)x["id"] == id) && (creator == null || (string)x["creator"] == creator)
                        && (action == null || x["actions"].Any(a => (string)a == action)) && (DateTime)x["date"] >= start && (DateTime)x["date"] <= end
                        && (types == null || x["users"].Any(u => types.Split(',').Contains(((string)u["credential"]).Split(':')[0]))));
                    return Json(new JObject { ["page"] = page, ["campaigns"] = new JArray(found.Skip((page - 1) * pageLimit).Take(pageLimit)) });
                }
            });
        }

        /// <summary>The value at a dotted selector; the empty selector is the whole object.</summary>
        private static JToken Select(JObject root, string selector) => string.IsNullOrEmpty(selector) ? root : root.SelectToken(selector);

        private static void Write(JObject root, string selector, JToken value, bool merge)
        {
            var names = (selector ?? "").Split('.', StringSplitOptions.RemoveEmptyEntries);
            JObject parent = root;
            foreach (var name in names.Take(names.Length - 1))
            {
                if (!(parent[name] is JObject child))
                    parent[name] = child = new JObject();
                parent = child;
            }
            if (merge && value is JObject values)
            {
                var target = names.Length == 0 ? root : parent[names[^1]] as JObject ?? (JObject)(parent[names[^1]] = new JObject());
                foreach (var property in values.Properties())
                    target[property.Name] = property.Value;
            }
            else if (names.Length == 0)
            {
                root.RemoveAll();
                foreach (var property in ((JObject)value).Properties().ToList())
                    root[property.Name] = property.Value;
            }
            else
                parent[names[^1]] = value;
        }

        /// <summary>What another player may see of the account's profile: the parts marked public.</summary>
        private static JObject Visible(Account account, Account viewer)
        {
            if (viewer == account)
                return account.Profile;
            var visible = new JObject();
            foreach (var entry in account.Visibility.Where(x => x.Value == "public"))
                if (Select(account.Profile, entry.Key) is JToken value)
                    Write(visible, entry.Key, value.DeepClone(), false);
            return visible;
        }

        private static JObject Fields(JObject profile, string includeFields)
        {
            var result = new JObject();
            foreach (var field in (includeFields ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
                if (Select(profile, field) is JToken value)
                    Write(result, field, value.DeepClone(), false);
            return result;
        }

        private static string ETag(Account account) => "\"v" + account.Version + "\"";

        private void MapStorage()
        {
            app.MapGet("/storage/profiles/{credential}/myprofile", (HttpContext context, string credential) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var account = Find(credential, caller);
                    context.Response.Headers.ETag = ETag(account);
                    return Json(Select(Visible(account, caller), Query(context, "selector")));
                }
            });
            app.MapPost("/storage/profiles/{credential}/myprofile", async (HttpContext context, string credential) =>
            {
                var value = JToken.Parse(await Body(context));
                lock (sync)
                {
                    var account = Owned(context, credential);
                    string ifMatch = context.Request.Headers.IfMatch;
                    if (ifMatch != null && ifMatch != ETag(account))
                        throw new Refused(412, "The profile changed");
                    string selector = Query(context, "selector");
                    if (string.IsNullOrEmpty(selector) && !(value is JObject))
                        throw new Refused(400, "The profile is an object");
                    Write(account.Profile, selector, value, Query(context, "operation") == "Merge");
                    if (Query(context, "visibility") is string visibility)
                        account.Visibility[selector ?? ""] = visibility.ToLowerInvariant();
                    account.Version++;
                    context.Response.Headers.ETag = ETag(account);
                    return QueryBool(context, "return_profile") ? Json(Select(account.Profile, selector)) : Results.Ok();
                }
            });
            app.MapPost("/storage/profiles/{credential}/myprofile/delete", (HttpContext context, string credential) =>
            {
                lock (sync)
                {
                    var account = Owned(context, credential);
                    account.Profile = new JObject { ["created"] = account.Profile["created"] };
                    account.Visibility.Clear();
                    account.Version++;
                    return Results.Ok();
                }
            });
            app.MapGet("/storage/profiles", (HttpContext context) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var result = new JObject();
                    foreach (var credential in (Query(context, "credentials") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
                        result[credential] = Fields(Visible(Find(credential, caller), caller), Query(context, "include_fields"));
                    return Json(result);
                }
            });
            app.MapGet("/storage/matches/{name}", (HttpContext context, string name) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var found = accounts.Values.Where(x => x != caller && Select(Visible(x, caller), name) != null)
                        .Skip(QueryInt(context, "offset", 0)).Take(QueryInt(context, "limit", 10))
                        .Select(x => { var fields = Fields(Visible(x, caller), Query(context, "include_fields")); fields["credential"] = x.FedId; return fields; });
                    return Json(new JArray(found));
                }
            });
            app.MapGet("/storage/data/{credential}/{key}", (HttpContext context, string credential, string key) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var account = Find(credential, caller);
                    if (!account.Data.TryGetValue(key, out byte[] data))
                        throw new Refused(404, "No data " + key);
                    if (account != caller && account.Visibility.GetValueOrDefault("data/" + key) != "public")
                        throw new Refused(403, "Private data");
                    return Results.Bytes(data);
                }
            });
            app.MapPut("/storage/data/{credential}/{key}", async (HttpContext context, string credential, string key) =>
            {
                var body = new System.IO.MemoryStream();
                await context.Request.Body.CopyToAsync(body);
                lock (sync)
                {
                    var account = Owned(context, credential);
                    account.Data[key] = body.ToArray();
                    if (Query(context, "visibility") is string visibility)
                        account.Visibility["data/" + key] = visibility.ToLowerInvariant();
                    return Results.Ok();
                }
            });
            app.MapPost("/storage/visibility", (HttpContext context) =>
            {
                lock (sync)
                {
                    Caller(context).Visibility[Query(context, "selector") ?? ""] = Query(context, "visibility").ToLowerInvariant();
                    return Results.Ok();
                }
            });
            app.MapGet("/storage/visibility", (HttpContext context) =>
            {
                lock (sync)
                    return Json(JObject.FromObject(Caller(context).Visibility));
            });
            app.MapGet("/config/crm/{credential}", (HttpContext context, string credential) =>
            {
                lock (sync)
                {
                    var account = Find(credential, Caller(context));
                    var config = (CrmConfig["base"] as JObject)?.DeepClone() as JObject ?? new JObject();
                    foreach (var segment in CrmConfig["segments"] ?? new JArray())
                        if (((JObject)segment["when"]).Properties().All(x => JToken.DeepEquals(Select(account.Profile, x.Name), x.Value)))
                            config.Merge(segment["set"]);
                    return Json(config);
                }
            });
            app.MapPost("/game_portal/{call}", (HttpContext context, string call) =>
            {
                Account caller;
                Func<string, JObject, JToken> portalCall;
                lock (sync)
                {
                    caller = Caller(context);
                    if (!PortalCalls.TryGetValue(call, out portalCall))
                        throw new Refused(404, "No portal call " + call);
                }
                return Json(portalCall(caller.FedId, Parameters(context)));
            });
        }

        /// <summary>The account the credential names, which must be the caller's own.</summary>
        private Account Owned(HttpContext context, string credential)
        {
            var caller = Caller(context);
            var account = Find(credential, caller);
            if (account != caller)
                throw new Refused(403, "Not the caller's own");
            return account;
        }

        private void MapScoresAndMessages()
        {
            app.MapPost("/leaderboard/leaderboards/{name}/scores", (HttpContext context, string name) =>
            {
                bool ascending = Query(context, "sort") == "Ascending";
                long score = long.Parse(Query(context, "score"));
                lock (sync)
                {
                    var caller = Caller(context);
                    string key = name + (ascending ? "/asc" : "/desc");
                    if (!leaderboards.TryGetValue(key, out var scores))
                        leaderboards[key] = scores = new Dictionary<string, long>();
                    if (!scores.TryGetValue(caller.FedId, out long held) || (ascending ? score < held : score > held))
                        scores[caller.FedId] = score;
                    return Json(Ranked(key, ascending).First(x => (string)x["fed_id"] == caller.FedId));
                }
            });
            app.MapGet("/leaderboard/leaderboards/{name}", (HttpContext context, string name) =>
            {
                bool ascending = Query(context, "sort") == "Ascending";
                lock (sync)
                {
                    Caller(context);
                    return Json(new JArray(Ranked(name + (ascending ? "/asc" : "/desc"), ascending).Take(QueryInt(context, "limit", 10))));
                }
            });
            app.MapPost("/message/messages/{transport}/me/receive", (HttpContext context, string transport) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var waiting = caller.Inbox.GetValueOrDefault(transport) ?? new List<JObject>();
                    caller.Inbox.Remove(transport);
                    return Json(new JArray(waiting));
                }
            });
            app.MapPost("/message/messages/{transport}/{credential}", async (HttpContext context, string transport, string credential) =>
            {
                var body = JToken.Parse(await Body(context));
                lock (sync)
                {
                    var caller = Caller(context);
                    return Json(new JObject { ["id"] = Deliver(Find(credential, caller), transport, caller.FedId, body) });
                }
            });
        }

        /// <summary>A leaderboard's entries, best first, with their rank.</summary>
        private IEnumerable<JObject> Ranked(string key, bool ascending)
        {
            var scores = leaderboards.GetValueOrDefault(key) ?? new Dictionary<string, long>();
            var ordered = ascending ? scores.OrderBy(x => x.Value) : scores.OrderByDescending(x => x.Value);
            return ordered.Select((x, i) => new JObject
            {
                ["rank"] = i + 1,
                ["fed_id"] = x.Key,
                ["credential"] = accounts[x.Key].Credential,
                ["name"] = accounts[x.Key].Profile["name"],
                ["score"] = x.Value,
            });
        }

        private void MapAssets()
        {
            Func<string, string, (byte[] Data, JObject Metadata)> asset = (clientId, name) =>
                assets.TryGetValue(clientId, out var byName) && byName.TryGetValue(name, out var found) ? found : throw new Refused(404, "No asset " + name);
            Func<byte[], string> etag = data => "\"" + Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant() + "\"";

            app.MapGet("/asset/assets/{clientId}", (string clientId) =>
            {
                lock (sync)
                    return Json(new JArray(assets.GetValueOrDefault(clientId)?.Keys.OrderBy(x => x) ?? Enumerable.Empty<string>()));
            });
            app.MapGet("/asset/assets/{clientId}/{name}", (string clientId, string name) =>
            {
                lock (sync)
                {
                    var found = asset(clientId, name);
                    return Results.Bytes(found.Data, "application/octet-stream", enableRangeProcessing: true, entityTag: EntityTagHeaderValue.Parse(etag(found.Data)));
                }
            });
            app.MapGet("/asset/assets/{clientId}/{name}/url", (string clientId, string name) =>
            {
                lock (sync)
                {
                    asset(clientId, name);
                    return Results.Text(Url + "/asset/assets/" + Uri.EscapeDataString(clientId) + "/" + Uri.EscapeDataString(name));
                }
            });
            app.MapGet("/asset/assets/{clientId}/{name}/metadata", (HttpContext context, string clientId, string name) =>
            {
                lock (sync)
                {
                    var found = asset(clientId, name);
                    var metadata = (JObject)found.Metadata.DeepClone();
                    metadata["name"] = name;
                    metadata["size"] = found.Data.Length;
                    metadata["etag"] = etag(found.Data);
                    return Json(Query(context, "attribute") is string attribute ? metadata[attribute] : metadata);
                }
            });
            app.MapPost("/asset/coupons/{clientId}/{code}/redeem", (HttpContext context, string clientId, string code) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    if (!coupons.TryGetValue(clientId + "/" + code, out var coupon))
                        throw new Refused(404, "No coupon " + code);
                    if (!coupon.RedeemedBy.Add(caller.FedId))
                        throw new Refused(409, "Coupon already redeemed");
                    return Json(coupon.Gives);
                }
            });
        }
    }
}
