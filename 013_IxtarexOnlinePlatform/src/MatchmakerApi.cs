using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// Requests of the matchmaker, which keeps the rooms of each server type and places players in
	/// them.
	/// </summary>
	public static class MatchmakerApi
	{
		private static FedRequestMessage Matchmaker(Session session, HttpMethod method, string path)
		{
			return new FedRequestMessage(session, OnlineService.Matchmaker, method, path);
		}

		/// <summary>
		/// Joins the first room of the server type that has a place, or opens a new one.
		/// </summary>
		public static FedRequestMessage GetQuickLaunch(Session session, string serverType)
		{
			return Matchmaker(session, HttpMethod.Post, "rooms/" + Uri.EscapeDataString(serverType) + "/quick_launch");
		}

		/// <summary>
		/// Joins a room of the automatcher whose settings hold the filters and whose score is in
		/// range, or opens a new one with the user as owner. See MatchmakerService.Automatch.
		/// </summary>
		public static FedRequestMessage GetAutomatch(Session session, string serverType, string automatcher, string user, int? timeout, Dictionary<string, object> filters,
			int? score, int? scoreMinRange, int? scoreMaxRange, bool? scoreAutomatchEnabled, int? fill, bool? midgameJoin, int? joins, bool? instant, string country,
			string teamRoomId, int? maxTags)
		{
			return Matchmaker(session, HttpMethod.Post, "automatch/" + Uri.EscapeDataString(serverType) + "/" + Uri.EscapeDataString(automatcher))
				.With("user", user).With("timeout", timeout).With("filters", filters).With("score", score).With("score_min", scoreMinRange).With("score_max", scoreMaxRange)
				.With("score_automatch", scoreAutomatchEnabled).With("fill", fill).With("midgame_join", midgameJoin).With("joins", joins).With("instant", instant)
				.With("country", country).With("team_room_id", teamRoomId).With("max_tags", maxTags);
		}

		public static FedRequestMessage FindRooms(Session session, string serverType, Dictionary<string, object> filters, int limit)
		{
			return Matchmaker(session, HttpMethod.Get, "rooms/" + Uri.EscapeDataString(serverType)).With("filters", filters).With("limit", limit);
		}
	}

	/// <summary>
	/// A matchmaker room: its members and settings (attributes).
	/// </summary>
	public class Room
	{
		public Room(JToken token)
		{
			Update(token);
		}

		public string Id { get; private set; }

		public string ServerType { get; private set; }

		public Credential Owner { get; private set; }

		public List<RoomUser> Members { get; private set; } = new List<RoomUser>();

		public JObject Settings { get; private set; } = new JObject();

		public bool HasAttribute(string name)
		{
			return Settings[name] != null;
		}

		public T GetAttribute<T>(string name)
		{
			return Settings[name].ToObject<T>();
		}

		/// <summary>
		/// Takes the values the room info holds.
		/// </summary>
		public void Update(JToken token)
		{
			Id = (string)token["id"] ?? Id;
			ServerType = (string)token["server_type"] ?? ServerType;
			Owner = (string)token["owner"] ?? (string)Owner;
			Members = token["members"]?.ToObject<List<RoomUser>>() ?? Members;
			Settings = token["settings"] as JObject ?? Settings;
		}

		/// <summary>
		/// Takes the room info's values into the room's settings (attributes).
		/// </summary>
		public void Update(Dictionary<string, object> info)
		{
			Settings.Merge(JObject.FromObject(info));
		}

		/// <summary>
		/// The room info, as Update reads it.
		/// </summary>
		public JObject ToJObject()
		{
			return new JObject
			{
				["id"] = Id,
				["server_type"] = ServerType,
				["owner"] = (string)Owner,
				["members"] = JArray.FromObject(Members),
				["settings"] = Settings,
			};
		}
	}

	/// <summary>
	/// A player in a room, sent to the matchmaker as its JSON text.
	/// </summary>
	public class RoomUser
	{
		public RoomUser(Credential credential, string name = null)
		{
			Credential = credential;
			Name = name;
		}

		[JsonProperty("credential")]
		public Credential Credential { get; private set; }

		[JsonProperty("name")]
		public string Name { get; private set; }

		public override string ToString()
		{
			return JsonConvert.SerializeObject(this);
		}
	}
}
