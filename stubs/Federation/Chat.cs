// Stand-in: the federation's group chat service (channels and rooms, their listen streams, kicks,
// mutes, reports), its profanity filter, and the matchmaker's rooms.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Channels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FederationStandIn
{
    public partial class FederationServer
    {
        private class ChatRoomState
        {
            public string Id, Kind, Name, Language, Owner;
            public List<JObject> History = new List<JObject>();
            public Dictionary<string, (string FedId, Channel<string> Lines)> Subscriptions = new Dictionary<string, (string, Channel<string>)>();
            public Dictionary<string, DateTime> Kicked = new Dictionary<string, DateTime>();
            public Dictionary<string, DateTime> Muted = new Dictionary<string, DateTime>();
            public Dictionary<string, List<DateTime>> Sent = new Dictionary<string, List<DateTime>>();
        }

        private readonly Dictionary<string, ChatRoomState> chatRooms = new Dictionary<string, ChatRoomState>();
        private readonly Dictionary<string, (HashSet<string> Bad, HashSet<string> Good)> words = new Dictionary<string, (HashSet<string>, HashSet<string>)>();
        private readonly Dictionary<string, JObject> matchRooms = new Dictionary<string, JObject>();

        /// <summary>Messages a player may send in a room per quota period.</summary>
        public int ChatSendQuota { get; set; } = 10;

        public int ChatQuotaPeriodSeconds { get; set; } = 10;

        /// <summary>Room size of the matchmaker.</summary>
        public int RoomCapacity { get; set; } = 8;

        /// <summary>The message of the day an operator set on a room, by room name; other rooms have none.</summary>
        public Dictionary<string, string> MessagesOfTheDay { get; } = new Dictionary<string, string>();

        private static string Line(JObject json) => json.ToString(Formatting.None);

        private JObject RoomInfo(ChatRoomState room) => new JObject
        {
            ["type"] = "room_info",
            ["cmd_url"] = Url + "/groupchat/room/" + room.Id,
            ["num_members"] = room.Subscriptions.Values.Select(x => x.FedId).Distinct().Count(),
            ["send_quota"] = ChatSendQuota,
            ["quota_period"] = ChatQuotaPeriodSeconds,
            ["motd"] = MessagesOfTheDay.TryGetValue(room.Name, out var motd) ? motd : "",
        };

        private void Disconnect(ChatRoomState room, string subscription, string reason)
        {
            var lines = room.Subscriptions[subscription].Lines;
            room.Subscriptions.Remove(subscription);
            lines.Writer.TryWrite(Line(new JObject { ["type"] = "disconnect", ["reason"] = reason }));
            lines.Writer.TryComplete();
        }

        private ChatRoomState Room(string id) => chatRooms.GetValueOrDefault(id) ?? throw new Refused(404, "No chat room " + id);

        /// <summary>The message with each bad word of the language, not a good one, masked.</summary>
        private string Filter(string language, string message, out bool profane)
        {
            bool found = false;
            var lists = words.GetValueOrDefault(language ?? "");
            string filtered = lists.Bad == null ? message : Regex.Replace(message, @"\w+", m =>
            {
                string word = m.Value.ToLowerInvariant();
                if (!lists.Bad.Contains(word) || lists.Good.Contains(word))
                    return m.Value;
                found = true;
                return new string('*', m.Value.Length);
            });
            profane = found;
            return filtered;
        }

        private void MapChat()
        {
            foreach (var kind in new[] { "channels", "rooms" })
            {
                app.MapPost("/groupchat/" + kind + "/{name}/{language}/subscribe", (HttpContext context, string name, string language) =>
                {
                    lock (sync)
                    {
                        var caller = Caller(context);
                        var room = chatRooms.Values.FirstOrDefault(x => x.Kind == kind && x.Name == name && x.Language == language);
                        if (room == null)
                        {
                            room = new ChatRoomState { Id = NewId("chatroom_"), Kind = kind, Name = name, Language = language, Owner = caller.FedId };
                            chatRooms[room.Id] = room;
                        }
                        Require(!(room.Kicked.TryGetValue(caller.FedId, out DateTime until) && until > DateTime.UtcNow), 403, "Kicked from the room");
                        // A reconnect key names the caller's earlier subscription, which this one replaces.
                        if (Query(context, "reconnect_key") is string key && room.Subscriptions.TryGetValue(key, out var old) && old.FedId == caller.FedId)
                            Disconnect(room, key, "Replaced connection");
                        string subscription = NewId("sub_");
                        room.Subscriptions[subscription] = (caller.FedId, Channel.CreateUnbounded<string>());
                        var answer = RoomInfo(room);
                        answer.Remove("type");
                        answer["listen_url"] = Url + "/groupchat/room/" + room.Id + "/listen/" + subscription;
                        answer["reconnect_key"] = subscription;
                        return Json(answer);
                    }
                });
                app.MapGet("/groupchat/" + kind, (HttpContext context) =>
                {
                    lock (sync)
                    {
                        Caller(context);
                        return Json(new JArray(chatRooms.Values.Where(x => x.Kind == kind).Select(x => new JObject { ["name"] = x.Name, ["language"] = x.Language, ["num_members"] = RoomInfo(x)["num_members"] })));
                    }
                });
            }

            app.MapGet("/groupchat/room/{id}/listen/{subscription}", async (HttpContext context, string id, string subscription) =>
            {
                Channel<string> lines;
                List<string> first;
                lock (sync)
                {
                    var caller = Caller(context);
                    var room = Room(id);
                    Require(room.Subscriptions.TryGetValue(subscription, out var found) && found.FedId == caller.FedId, 404, "No subscription " + subscription);
                    lines = found.Lines;
                    first = new[] { Line(RoomInfo(room)) }.Concat(room.History.Select(Line)).ToList();
                }
                context.Response.ContentType = "application/x-ndjson";
                foreach (var line in first)
                    await context.Response.WriteAsync(line + "\n");
                await context.Response.Body.FlushAsync();
                try
                {
                    await foreach (var line in lines.Reader.ReadAllAsync(context.RequestAborted))
                    {
                        await context.Response.WriteAsync(line + "\n");
                        await context.Response.Body.FlushAsync();
                    }
                }
                catch (OperationCanceledException)
                {
                }
            });
            app.MapPost("/groupchat/room/{id}/messages", async (HttpContext context, string id) =>
            {
                var message = JObject.Parse(await Body(context));
                lock (sync)
                {
                    var caller = Caller(context);
                    var room = Room(id);
                    Require(room.Subscriptions.Values.Any(x => x.FedId == caller.FedId), 403, "Not in the room");
                    Require(!caller.ChatBanned && !(room.Muted.TryGetValue(caller.FedId, out DateTime until) && until > DateTime.UtcNow), 403, "Muted");
                    var sent = room.Sent.TryGetValue(caller.FedId, out var times) ? times : room.Sent[caller.FedId] = new List<DateTime>();
                    sent.RemoveAll(x => x < DateTime.UtcNow.AddSeconds(-ChatQuotaPeriodSeconds));
                    Require(sent.Count < ChatSendQuota, 429, "Send quota reached");
                    sent.Add(DateTime.UtcNow);

                    message["type"] = "message";
                    message["id"] = NewId("chat_");
                    message["date"] = DateTimeOffset.UtcNow;
                    message["sender"]["credential"] = caller.Credential;
                    message["message"] = Filter(room.Language, (string)message["message"] ?? "", out _);
                    room.History.Add(message);
                    if (room.History.Count > 100)
                        room.History.RemoveAt(0);
                    foreach (var subscription in room.Subscriptions.Values)
                        subscription.Lines.Writer.TryWrite(Line(message));
                    return Json(message);
                }
            });
            app.MapGet("/groupchat/room/{id}/users", (HttpContext context, string id) =>
            {
                lock (sync)
                {
                    Caller(context);
                    var users = Room(id).Subscriptions.Values.Select(x => x.FedId).Distinct().Select(x => ChatUser(accounts[x]));
                    return Json(new JArray(Page(context, users)));
                }
            });
            app.MapPost("/groupchat/room/{id}/{operation}/{credential}", (HttpContext context, string id, string operation, string credential) =>
            {
                lock (sync)
                {
                    var caller = Caller(context);
                    var room = Room(id);
                    var user = Find(credential, caller);
                    Require(room.Owner == caller.FedId, 403, "Only the room's owner moderates it");
                    var until = DateTime.UtcNow.AddSeconds(QueryInt(context, "duration", 86400));
                    switch (operation)
                    {
                        case "kick":
                            room.Kicked[user.FedId] = until;
                            foreach (var subscription in room.Subscriptions.Where(x => x.Value.FedId == user.FedId).Select(x => x.Key).ToList())
                                Disconnect(room, subscription, "Kicked: " + Query(context, "reason"));
                            break;
                        case "unkick":
                            room.Kicked.Remove(user.FedId);
                            break;
                        case "mute":
                            room.Muted[user.FedId] = until;
                            break;
                        case "unmute":
                            room.Muted.Remove(user.FedId);
                            break;
                        default:
                            throw new Refused(404, "No operation " + operation);
                    }
                    return Json(new JObject());
                }
            });
            app.MapPost("/groupchat/reports", (HttpContext context) =>
            {
                lock (sync)
                {
                    Caller(context);
                    return Json(new JObject());
                }
            });

            app.MapPost("/groupchat/profanity/words", (HttpContext context) =>
            {
                lock (sync)
                {
                    Caller(context);
                    string language = Query(context, "language") ?? "", word = Query(context, "word").ToLowerInvariant();
                    if (!words.ContainsKey(language))
                        words[language] = (new HashSet<string>(), new HashSet<string>());
                    (QueryBool(context, "bad") ? words[language].Bad : words[language].Good).Add(word);
                    return Json(new JObject());
                }
            });
            app.MapPost("/groupchat/profanity/words/delete", (HttpContext context) =>
            {
                lock (sync)
                {
                    Caller(context);
                    string word = Query(context, "word").ToLowerInvariant();
                    bool removed = words.TryGetValue(Query(context, "language") ?? "", out var lists) && (lists.Bad.Remove(word) | lists.Good.Remove(word));
                    Require(removed, 404, "No word " + word);
                    return Json(new JObject());
                }
            });
            app.MapGet("/groupchat/profanity/words", (HttpContext context) =>
            {
                lock (sync)
                {
                    Caller(context);
                    return Json(new JObject(words.Select(x => new JProperty(x.Key, new JObject { ["bad"] = new JArray(x.Value.Bad.OrderBy(w => w)), ["good"] = new JArray(x.Value.Good.OrderBy(w => w)) }))));
                }
            });
            app.MapPost("/groupchat/profanity/filter", async (HttpContext context) =>
            {
                string message = (string)JToken.Parse(await Body(context));
                lock (sync)
                {
                    Caller(context);
                    string filtered = Filter(Query(context, "language"), message, out bool profane);
                    return Json(new JObject { ["message"] = filtered, ["profane"] = profane });
                }
            });
        }

        private static bool Holds(JObject settings, JObject filters) =>
            filters.Properties().All(x => JToken.DeepEquals(settings[x.Name], x.Value));

        private void MapMatchmaker()
        {
            Func<HttpContext, Account, JObject> user = (context, caller) =>
            {
                var json = Query(context, "user") is string text ? JObject.Parse(text) : new JObject();
                json["credential"] = caller.Credential;
                return json;
            };
            Func<JObject, JObject, JObject> join = (room, member) =>
            {
                ((JArray)room["members"]).Add(member);
                return room;
            };
            Func<string, string, JObject, JObject, long?, JObject> open = (serverType, automatcher, member, settings, score) =>
            {
                var room = new JObject
                {
                    ["id"] = NewId("room_"),
                    ["server_type"] = serverType,
                    ["automatcher"] = automatcher,
                    ["owner"] = member["credential"],
                    ["capacity"] = RoomCapacity,
                    ["members"] = new JArray(member),
                    ["settings"] = settings,
                    ["score"] = score,
                };
                matchRooms[(string)room["id"]] = room;
                return room;
            };
            Func<JObject, bool> hasPlace = room => ((JArray)room["members"]).Count < (int)room["capacity"];

            app.MapPost("/matchmaker/rooms/{serverType}/quick_launch", (HttpContext context, string serverType) =>
            {
                lock (sync)
                {
                    var member = user(context, Caller(context));
                    var room = matchRooms.Values.FirstOrDefault(x => (string)x["server_type"] == serverType && hasPlace(x));
                    return Json(room != null ? join(room, member) : open(serverType, null, member, new JObject(), null));
                }
            });
            app.MapPost("/matchmaker/automatch/{serverType}/{automatcher}", (HttpContext context, string serverType, string automatcher) =>
            {
                lock (sync)
                {
                    var member = user(context, Caller(context));
                    var filters = JObject.Parse(Query(context, "filters") ?? "{}");
                    long? score = long.TryParse(Query(context, "score"), out long s) ? s : (long?)null;
                    long min = long.TryParse(Query(context, "score_min"), out long m) ? m : long.MinValue;
                    long max = long.TryParse(Query(context, "score_max"), out long n) ? n : long.MaxValue;
                    // An instant request opens its own room at once.
                    var room = QueryBool(context, "instant") ? null : matchRooms.Values.FirstOrDefault(x => (string)x["server_type"] == serverType
                        && (string)x["automatcher"] == automatcher && hasPlace(x) && Holds((JObject)x["settings"], filters)
                        && ((long?)x["score"] ?? 0) >= min && ((long?)x["score"] ?? 0) <= max);
                    return Json(room != null ? join(room, member) : open(serverType, automatcher, member, filters, score));
                }
            });
            app.MapGet("/matchmaker/rooms/{serverType}", (HttpContext context, string serverType) =>
            {
                lock (sync)
                {
                    Caller(context);
                    var filters = JObject.Parse(Query(context, "filters") ?? "{}");
                    return Json(new JArray(matchRooms.Values.Where(x => (string)x["server_type"] == serverType && Holds((JObject)x["settings"], filters)).Take(QueryInt(context, "limit", 10))));
                }
            });
        }
    }
}
