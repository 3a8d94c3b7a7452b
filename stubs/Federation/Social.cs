// Stand-in: the federation's social service: social profiles, connections (friends) and the
// requests that ask for them, events, groups (clans) with their members, fields and walls.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace FederationStandIn
{
    public partial class FederationServer
    {
        private class Group
        {
            public string Id;
            public JObject Data = new JObject();
            public List<string> Members = new List<string>();
            public List<string> Owners = new List<string>();
            public Dictionary<string, JObject> MemberFields = new Dictionary<string, JObject>();
            public List<JObject> Wall = new List<JObject>();
            public int Version = 1;
        }

        private readonly Dictionary<string, Group> groups = new Dictionary<string, Group>();
        private readonly List<JObject> requests = new List<JObject>();
        private readonly Dictionary<string, JObject> events = new Dictionary<string, JObject>();
        private JObject groupsConfig = new JObject();

        /// <summary>An event: "id", "name", "start", "end", and the "leaderboard" whose ranks earn
        /// the "rewards" tiers ({ "max_rank", "items" }, best tier first).</summary>
        public void AddEvent(JObject socialEvent)
        {
            lock (sync)
                events[(string)socialEvent["id"]] = socialEvent;
        }

        private JObject ChatUser(Account account) => new JObject
        {
            ["credential"] = account.Credential,
            ["nickname"] = account.Profile["name"],
            ["avatar"] = account.Profile["avatar"],
        };

        private JObject Member(Account account, Group group = null)
        {
            var member = new JObject
            {
                ["credential"] = account.Credential,
                ["fed_id"] = account.FedId,
                ["name"] = account.Profile["name"],
                ["status_line"] = account.StatusLine,
                ["game"] = account.ClientId,
                ["avatar"] = account.Profile["avatar"],
                ["online"] = IsOnline(account),
                ["seconds_since_last_status_change"] = (int)(DateTime.UtcNow - account.StatusChanged).TotalSeconds,
            };
            if (group != null && group.MemberFields.TryGetValue(account.FedId, out JObject fields))
                member.Merge(fields);
            return member;
        }

        private JObject GroupJson(Group group)
        {
            var json = (JObject)group.Data.DeepClone();
            json["id"] = group.Id;
            json["member_count"] = group.Members.Count;
            json["owners"] = new JArray(group.Owners.Select(x => Member(accounts[x], group)));
            json["owner"] = group.Owners.Count > 0 ? Member(accounts[group.Owners[0]], group) : null;
            return json;
        }

        private Group FindGroup(string id) => groups.GetValueOrDefault(id) ?? throw new Refused(404, "No group " + id);

        private static void Require(bool condition, int status, string message)
        {
            if (!condition)
                throw new Refused(status, message);
        }

        private void AddMember(Group group, Account account)
        {
            Require(!group.Members.Contains(account.FedId), 409, "Already a member");
            Require(group.Members.Count < ((int?)group.Data["member_limit"] ?? 50), 409, "The group is full");
            group.Members.Add(account.FedId);
        }

        private void RemoveMember(Group group, Account account)
        {
            Require(group.Members.Remove(account.FedId), 404, "Not a member");
            group.Owners.Remove(account.FedId);
            group.MemberFields.Remove(account.FedId);
            if (group.Owners.Count == 0 && group.Members.Count > 0)
                group.Owners.Add(group.Members[0]);
        }

        private void Connect(string type, Account a, Account b)
        {
            foreach (var (from, to) in new[] { (a, b), (b, a) })
            {
                if (!from.Connections.ContainsKey(type))
                    from.Connections[type] = new HashSet<string>();
                from.Connections[type].Add(to.FedId);
            }
        }

        private JObject NewRequest(string type, Account requester, string target)
        {
            var request = new JObject { ["id"] = NewId("request_"), ["type"] = type, ["status"] = "pending", ["requester"] = requester.FedId, ["target"] = target, ["created"] = DateTime.UtcNow };
            requests.Add(request);
            return request;
        }

        /// <summary>Whether the account answers the request: its target, or an owner of the group it asks to join.</summary>
        private bool Answers(JObject request, Account account) =>
            (string)request["type"] == "membership_approval" ? groups.TryGetValue((string)request["target"], out Group group) && group.Owners.Contains(account.FedId) : (string)request["target"] == account.FedId;

        private static IEnumerable<JObject> Page(HttpContext context, IEnumerable<JObject> items) =>
            items.Skip(QueryInt(context, "offset", 0)).Take(QueryInt(context, "limit", 100));

        private void MapSocial()
        {
            app.MapGet("/social/profiles/{credential}", (HttpContext context, string credential) =>
            {
                lock (sync)
                {
                    var account = Find(credential, Caller(context));
                    return Json(new JObject
                    {
                        ["credential"] = account.Credential,
                        ["fed_id"] = account.FedId,
                        ["name"] = account.Profile["name"],
                        ["status_line"] = account.StatusLine,
                        ["groups"] = new JArray(groups.Values.Where(x => x.Members.Contains(account.FedId)).Select(x => x.Id)),
                    });
                }
            });
            app.MapPost("/social/profiles/me", (HttpContext context) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    foreach (var field in new[] { "name", "language", "country" })
                        if (Query(context, field) is string value)
                            caller.Profile[field] = value;
                    caller.Version++;
                    return Results.Ok();
                }
            });
            app.MapPost("/social/profiles/me/status", (HttpContext context) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    caller.StatusLine = Query(context, "status_line") ?? "";
                    caller.StatusChanged = DateTime.UtcNow;
                    return Results.Ok();
                }
            });

            app.MapPost("/social/connections/{type}/{target}", (HttpContext context, string type, string target) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var requester = Query(context, "requester") is string name ? Find(name, caller) : caller;
                    var other = Find(target, caller);
                    Require(other != requester, 400, "A player is not connected to himself");
                    var request = NewRequest(type, requester, other.FedId);
                    if (!QueryBool(context, "required_approval"))
                    {
                        Connect(type, requester, other);
                        request["status"] = "accepted";
                    }
                    return Json(request);
                }
            });
            app.MapPost("/social/connections/{type}/{target}/delete", (HttpContext context, string type, string target) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var other = Find(target, caller);
                    Require(caller.Connections.GetValueOrDefault(type)?.Remove(other.FedId) == true, 404, "Not connected");
                    other.Connections.GetValueOrDefault(type)?.Remove(caller.FedId);
                    return Json(new JObject());
                }
            });
            app.MapGet("/social/connections/{type}", (HttpContext context, string type) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    int since = QueryInt(context, "since_last_login", -1);
                    var connected = (caller.Connections.GetValueOrDefault(type) ?? new HashSet<string>()).Select(x => accounts[x])
                        .Where(x => Query(context, "online") == null || IsOnline(x) == QueryBool(context, "online"))
                        .Where(x => since < 0 || (DateTime)x.Profile["last_session"] >= DateTime.UtcNow.AddSeconds(-since))
                        .Select(x => { var json = Member(x); json["credentials"] = new JArray(x.Credentials); return json; });
                    return Json(new JArray(Page(context, connected)));
                }
            });

            app.MapGet("/social/requests", (HttpContext context) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    string type = Query(context, "type"), status = Query(context, "status") ?? "pending";
                    return Json(new JArray(Page(context, requests.Where(x => (type == null || (string)x["type"] == type) && (string)x["status"] == status && Answers(x, caller)))));
                }
            });
            app.MapGet("/social/requests/sent", (HttpContext context) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    string type = Query(context, "type");
                    return Json(new JArray(Page(context, requests.Where(x => (type == null || (string)x["type"] == type) && (string)x["status"] == "pending" && (string)x["requester"] == caller.FedId))));
                }
            });
            app.MapPost("/social/requests/{id}/{operation}", (HttpContext context, string id, string operation) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var request = requests.FirstOrDefault(x => (string)x["id"] == id) ?? throw new Refused(404, "No request " + id);
                    Require((string)request["status"] == "pending", 409, "The request is " + request["status"]);
                    var requester = accounts[(string)request["requester"]];
                    switch (operation)
                    {
                        case "cancel":
                            Require(requester == caller, 403, "Not the requester");
                            request["status"] = "cancelled";
                            break;
                        case "accept":
                        case "reject":
                            Require(Answers(request, caller), 403, "Not for the caller to answer");
                            request["status"] = operation == "accept" ? "accepted" : "rejected";
                            if ((string)request["type"] == "membership_approval")
                            {
                                var group = FindGroup((string)request["target"]);
                                if (operation == "accept")
                                    AddMember(group, requester);
                                request["group"] = GroupJson(group);
                            }
                            else if (operation == "accept")
                                Connect((string)request["type"], requester, caller);
                            break;
                        default:
                            throw new Refused(404, "No operation " + operation);
                    }
                    return Json(request);
                }
            });

            app.MapGet("/social/events/{id}", (HttpContext context, string id) =>
            {
                lock (sync)
                {
                    Caller(context);
                    return Json(events.GetValueOrDefault(id) ?? throw new Refused(404, "No event " + id));
                }
            });
            app.MapGet("/social/events", (HttpContext context) =>
            {
                lock (sync)
                {
                    Caller(context);
                    return Json(new JArray((Query(context, "ids") ?? "").Split(',').Where(events.ContainsKey).Select(x => events[x])));
                }
            });
            app.MapGet("/social/events/{id}/awards/{credential}", (HttpContext context, string id, string credential) =>
            {
                lock (sync)
                {
                    var account = Find(credential, Caller(context));
                    var socialEvent = events.GetValueOrDefault(id) ?? throw new Refused(404, "No event " + id);
                    var entry = Ranked((string)socialEvent["leaderboard"] + "/desc", false).FirstOrDefault(x => (string)x["fed_id"] == account.FedId);
                    var tier = entry == null ? null : socialEvent["rewards"]?.FirstOrDefault(x => (int)entry["rank"] <= (int)x["max_rank"]);
                    return Json(tier?["items"] ?? new JArray());
                }
            });

            app.MapPost("/social/wall/groups/{id}", async (HttpContext context, string id) =>
            {
                var message = JToken.Parse(await Body(context));
                lock (sync)
                {
                    var caller = Caller(context);
                    var group = FindGroup(id);
                    Require(group.Members.Contains(caller.FedId), 403, "Not a member");
                    var post = new JObject
                    {
                        ["id"] = NewId("post_"),
                        ["sender"] = ChatUser(caller),
                        ["message"] = message,
                        ["language"] = Query(context, "language"),
                        ["activity_type"] = Query(context, "activity_type"),
                        ["date"] = DateTimeOffset.UtcNow,
                    };
                    group.Wall.Add(post);
                    return Json(post);
                }
            });
            app.MapGet("/social/wall/groups/{id}", (HttpContext context, string id) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var group = FindGroup(id);
                    Require(group.Members.Contains(caller.FedId), 403, "Not a member");
                    string language = Query(context, "language");
                    var posts = group.Wall.Where(x => language == null || (string)x["language"] == language);
                    posts = Query(context, "sort") == "oldest" ? posts : posts.Reverse();
                    return Json(new JArray(posts.Take(QueryInt(context, "limit", 50))));
                }
            });
        }

        private static readonly string[] TextFields = { "name", "description", "category", "type", "visibility", "membership", "avatar", "recommendation_filter" };
        private static readonly string[] NumberFields = { "member_limit", "score", "matchmaking_score", "recommendation_score" };

        private static void SetGroupFields(JObject data, HttpContext context)
        {
            foreach (var field in TextFields)
                if (Query(context, field) is string value)
                    data[field] = value;
            foreach (var field in NumberFields)
                if (Query(context, field) is string value)
                    data[field] = long.Parse(value);
            if (Query(context, "custom") is string custom)
                data.Merge(JObject.Parse(custom));
        }

        private void MapGroups()
        {
            app.MapPost("/social/groups", (HttpContext context) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    string id = Query(context, "id") ?? NewId("group_");
                    Require(!groups.ContainsKey(id), 409, "The group exists");
                    Require(Query(context, "name") != null, 400, "A group has a name");
                    var group = new Group { Id = id };
                    group.Data = new JObject { ["category"] = "Clan", ["membership"] = "open", ["visibility"] = "public", ["member_limit"] = 50, ["score"] = 0, ["currency"] = 0, ["inventory"] = new JObject() };
                    SetGroupFields(group.Data, context);
                    group.Members.Add(caller.FedId);
                    group.Owners.Add(caller.FedId);
                    groups[id] = group;
                    return Json(GroupJson(group));
                }
            });
            app.MapGet("/social/groups", (HttpContext context) =>
            {
                lock (sync)
                {
                    Caller(context);
                    string category = Query(context, "category"), filter = Query(context, "recommendation_filter");
                    var keywords = (Query(context, "keywords") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    var found = groups.Values.Where(x => (string)x.Data["visibility"] != "private" && (category == null || (string)x.Data["category"] == category)
                        && (filter == null || (string)x.Data["recommendation_filter"] == filter)
                        && (keywords.Length == 0 || keywords.Any(k => ((string)x.Data["name"] + " " + (string)x.Data["description"]).Contains(k, StringComparison.OrdinalIgnoreCase))));
                    foreach (var near in new[] { "matchmaking_score", "recommendation_score" })
                        if (Query(context, near) is string score)
                            found = found.OrderBy(x => Math.Abs(((long?)x.Data[near] ?? 0) - long.Parse(score)));
                    if (QueryBool(context, "random"))
                        found = found.OrderBy(x => Random.Shared.Next());
                    return Json(new JArray(Page(context, found.Select(GroupJson))));
                }
            });
            app.MapGet("/social/groups_config", (HttpContext context) => { lock (sync) { Caller(context); return Json(groupsConfig); } });
            app.MapPost("/social/groups_config", async (HttpContext context) =>
            {
                var config = JObject.Parse(await Body(context));
                lock (sync)
                {
                    Caller(context);
                    groupsConfig = config;
                    return Json(groupsConfig);
                }
            });
            app.MapGet("/social/groups/{id}", (HttpContext context, string id) =>
            {
                lock (sync)
                {
                    Caller(context);
                    var group = FindGroup(id);
                    context.Response.Headers.ETag = "\"v" + group.Version + "\"";
                    return Json(GroupJson(group));
                }
            });
            app.MapPost("/social/groups/{id}", (HttpContext context, string id) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var group = FindGroup(id);
                    Require(group.Owners.Contains(caller.FedId), 403, "Only an owner edits the group");
                    SetGroupFields(group.Data, context);
                    foreach (var owner in JArray.Parse(Query(context, "owners") ?? "[]").Select(x => Find((string)x, caller).FedId))
                        if (group.Members.Contains(owner) && !group.Owners.Contains(owner))
                            group.Owners.Add(owner);
                    foreach (var owner in JArray.Parse(Query(context, "remove_owners") ?? "[]").Select(x => Find((string)x, caller).FedId))
                        if (group.Owners.Count > 1)
                            group.Owners.Remove(owner);
                    group.Version++;
                    return Json(GroupJson(group));
                }
            });
            app.MapPost("/social/groups/{id}/{operation}", (HttpContext context, string id, string operation) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var group = FindGroup(id);
                    switch (operation)
                    {
                        case "delete":
                            Require(group.Owners.Contains(caller.FedId), 403, "Only an owner deletes the group");
                            groups.Remove(id);
                            foreach (var request in requests.Where(x => (string)x["target"] == id && (string)x["status"] == "pending"))
                                request["status"] = "cancelled";
                            return Json(new JObject());
                        case "join":
                            if ((string)group.Data["membership"] == "approval")
                            {
                                Require(!group.Members.Contains(caller.FedId), 409, "Already a member");
                                var request = NewRequest("membership_approval", caller, id);
                                request["group"] = GroupJson(group);
                                return Json(request);
                            }
                            AddMember(group, caller);
                            break;
                        case "leave":
                            RemoveMember(group, caller);
                            break;
                        default:
                            throw new Refused(404, "No operation " + operation);
                    }
                    group.Version++;
                    return Json(GroupJson(group));
                }
            });
            app.MapGet("/social/groups/{id}/members", (HttpContext context, string id) =>
            {
                lock (sync)
                {
                    Caller(context);
                    var group = FindGroup(id);
                    var members = QueryBool(context, "owners") ? group.Owners : group.Members;
                    return Json(new JArray(Page(context, members.Select(x => Member(accounts[x], group)))));
                }
            });
            app.MapGet("/social/groups/{id}/members/{credential}", (HttpContext context, string id, string credential) =>
            {
                lock (sync)
                {
                    var member = Find(credential, Caller(context));
                    var group = FindGroup(id);
                    Require(group.Members.Contains(member.FedId), 404, "Not a member");
                    return Json(Member(member, group));
                }
            });
            app.MapPost("/social/groups/{id}/members/{credential}/{operation}", async (HttpContext context, string id, string credential, string operation) =>
            {
                string body = await Body(context);
                lock (sync)
                {
                    var caller = Caller(context);
                    var member = Find(credential, caller);
                    var group = FindGroup(id);
                    Require(group.Owners.Contains(caller.FedId) || (member == caller && operation != "add"), 403, "Only an owner manages members");
                    switch (operation)
                    {
                        case "add":
                            AddMember(group, member);
                            group.Version++;
                            return Json(new JObject { ["group"] = GroupJson(group) });
                        case "delete":
                            RemoveMember(group, member);
                            break;
                        case "fields":
                            Require(group.Members.Contains(member.FedId), 404, "Not a member");
                            if (!group.MemberFields.ContainsKey(member.FedId))
                                group.MemberFields[member.FedId] = new JObject();
                            group.MemberFields[member.FedId].Merge(JObject.Parse(body));
                            return Json(Member(member, group));
                        default:
                            throw new Refused(404, "No operation " + operation);
                    }
                    group.Version++;
                    return Json(GroupJson(group));
                }
            });
            app.MapGet("/social/groups/{id}/fields/{name}", (HttpContext context, string id, string name) =>
            {
                lock (sync)
                {
                    Caller(context);
                    return Json(FindGroup(id).Data[name] ?? throw new Refused(404, "No field " + name));
                }
            });
            app.MapPost("/social/groups/{id}/fields/{name}", async (HttpContext context, string id, string name) =>
            {
                var value = JToken.Parse(await Body(context));
                lock (sync)
                {
                    var caller = Caller(context);
                    var group = FindGroup(id);
                    Require(group.Members.Contains(caller.FedId), 403, "Not a member");
                    string ifMatch = context.Request.Headers.IfMatch;
                    Require(ifMatch == null || ifMatch == "\"v" + group.Version + "\"", 412, "The group changed");
                    group.Data[name] = value;
                    group.Version++;
                    return Json(GroupJson(group));
                }
            });
            app.MapPost("/social/groups/{id}/fields/{name}/increment", (HttpContext context, string id, string name) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var group = FindGroup(id);
                    Require(group.Members.Contains(caller.FedId), 403, "Not a member");
                    group.Data[name] = ((long?)group.Data[name] ?? 0) + QueryInt(context, "by", 1);
                    group.Version++;
                    return Json(GroupJson(group));
                }
            });
        }
    }
}
