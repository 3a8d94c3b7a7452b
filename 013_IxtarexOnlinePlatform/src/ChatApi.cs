using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// Requests of the group chat service. Subscribing to a channel or room gives its command URL,
	/// where messages are sent and members managed, and its listen URL, a stream of JSON lines
	/// ("room_info", "message", "disconnect").
	/// </summary>
	public static class ChatApi
	{
		private static FedRequestMessage Chat(Session session, HttpMethod method, string path)
		{
			return new FedRequestMessage(session, OnlineService.GroupChat, method, path, "chat");
		}

		public static FedRequestMessage SubscribeToChannel(Session session, string channel, string language, string reconnectKey)
		{
			return Chat(session, HttpMethod.Post, "channels/" + Uri.EscapeDataString(channel) + "/" + Uri.EscapeDataString(language ?? "") + "/subscribe").With("reconnect_key", reconnectKey);
		}

		public static FedRequestMessage SubscribeToRoom(Session session, string room, string language, string reconnectKey)
		{
			return Chat(session, HttpMethod.Post, "rooms/" + Uri.EscapeDataString(room) + "/" + Uri.EscapeDataString(language ?? "") + "/subscribe").With("reconnect_key", reconnectKey);
		}

		public static FedRequestMessage ListRooms(Session session)
		{
			return Chat(session, HttpMethod.Get, "rooms");
		}

		public static FedRequestMessage ListChannels(Session session)
		{
			return Chat(session, HttpMethod.Get, "channels");
		}

		public static FedRequestMessage Listen(Session session, string listenUrl)
		{
			return Chat(session, HttpMethod.Get, listenUrl);
		}

		public static FedRequestMessage SendMessage(Session session, string commandUrl, ChatUser sender, string message, CustomProperties customParams)
		{
			var body = JObject.FromObject(customParams ?? new CustomProperties());
			body["sender"] = JToken.FromObject(sender);
			body["message"] = message;
			return Chat(session, HttpMethod.Post, commandUrl + "/messages").WithBody(body.ToString(Formatting.None));
		}

		public static FedRequestMessage ListUsers(Session session, string commandUrl, int offset, int limit)
		{
			return Chat(session, HttpMethod.Get, commandUrl + "/users").With("offset", offset).With("limit", limit);
		}

		/// <summary>
		/// Only the room's owner, its first member, may kick and mute.
		/// </summary>
		public static FedRequestMessage KickUser(Session session, string commandUrl, Credential user, string reason, int? durationInSeconds)
		{
			return Chat(session, HttpMethod.Post, commandUrl + "/kick/" + user.ToUrlEncodedString()).With("reason", reason).With("duration", durationInSeconds);
		}

		public static FedRequestMessage UnkickUser(Session session, string commandUrl, Credential user)
		{
			return Chat(session, HttpMethod.Post, commandUrl + "/unkick/" + user.ToUrlEncodedString());
		}

		public static FedRequestMessage MuteUser(Session session, string commandUrl, Credential user, string reason, int? durationInSeconds)
		{
			return Chat(session, HttpMethod.Post, commandUrl + "/mute/" + user.ToUrlEncodedString()).With("reason", reason).With("duration", durationInSeconds);
		}

		public static FedRequestMessage UnmuteUser(Session session, string commandUrl, Credential user)
		{
			return Chat(session, HttpMethod.Post, commandUrl + "/unmute/" + user.ToUrlEncodedString());
		}

		public static FedRequestMessage ReportUser(Session session, ChatUser sender, ChatUser reported, string clientId, string language, ChannelType channelType,
			string channelName, ReportType reportType, string description, IEnumerable<ChatMessage> messages)
		{
			var body = new JObject
			{
				["sender"] = JToken.FromObject(sender),
				["reported"] = JToken.FromObject(reported),
				["client_id"] = clientId,
				["language"] = language,
				["channel_type"] = channelType.ToString(),
				["channel"] = channelName,
				["report_type"] = reportType.ToString(),
				["description"] = description,
				["messages"] = new JArray(messages.Select(x => new JObject { ["id"] = x.Id, ["sender"] = JToken.FromObject(x.Sender), ["message"] = x.Message })),
			};
			return Chat(session, HttpMethod.Post, "reports").WithBody(body.ToString(Formatting.None));
		}
	}

	public enum ChannelType
	{
		Channel,
		Room,
	}

	public enum ReportType
	{
		Spam,
		Offensive,
		Cheating,
		Other,
	}

	/// <summary>
	/// Why ChatRoom.StartListening returned.
	/// </summary>
	public enum ChatRoomState
	{
		Idle,
		Listening,
		DisconnectedIdleRoom,
		DisconnectedReplacedConnection,
	}

	public class ChatUser
	{
		[JsonProperty("credential")]
		public Credential Credential { get; set; }

		[JsonProperty("nickname")]
		public string Nickname { get; set; }

		[JsonProperty("avatar")]
		public string AvatarUrl { get; set; }
	}

	/// <summary>
	/// A chat message; messages order by the date they were sent.
	/// </summary>
	public class ChatMessage : ICustomProperties, IComparable<ChatMessage>
	{
		/// <summary>
		/// The custom property that keeps the text as the sender wrote it.
		/// </summary>
		public const string OriginalMessageJsonPropertyName = "_original_message";

		internal ChatMessage()
		{
		}

		[JsonProperty("id")]
		public string Id { get; private set; }

		[JsonProperty("date")]
		public DateTimeOffset DateSent { get; private set; }

		[JsonProperty("sender")]
		public ChatUser Sender { get; private set; }

		[JsonProperty("message")]
		public string Message { get; private set; }

		/// <summary>
		/// Sent before the player joined the room.
		/// </summary>
		[JsonIgnore]
		public bool IsHistorical { get; set; }

		[JsonIgnore]
		public CustomProperties CustomProperties { get; private set; } = new CustomProperties();

		public int CompareTo(ChatMessage other)
		{
			int byDate = DateSent.CompareTo(other.DateSent);
			return byDate != 0 ? byDate : string.CompareOrdinal(Id, other.Id);
		}
	}

	/// <summary>
	/// Requests of the social service about walls: the posts on a group's wall.
	/// </summary>
	public static class WallApi
	{
		private static string WallPath(WallObjectType type, string id)
		{
			return "wall/" + type.ToString().ToLowerInvariant() + "/" + Uri.EscapeDataString(id);
		}

		public static FedRequestMessage PostOnWall(Session session, WallObjectType type, string id, string message, string language, WallActivityType activityType, bool alertKairos)
		{
			return SocialApi.Social(session, HttpMethod.Post, WallPath(type, id))
				.With("language", language).With("activity_type", activityType).With("alert_kairos", alertKairos).WithBody(JsonConvert.SerializeObject(message));
		}

		/// <summary>
		/// Up to limit posts, newest first unless the sort says otherwise, in the language when given.
		/// </summary>
		public static FedRequestMessage ViewWall(Session session, WallObjectType type, string id, WallSortType sortType, string language, int limit)
		{
			return SocialApi.Social(session, HttpMethod.Get, WallPath(type, id)).With("sort", sortType?.ToString()).With("language", language).With("limit", limit);
		}
	}

	public enum WallObjectType
	{
		Groups,
	}

	public enum WallActivityType
	{
		UserPost,
		GamePost,
	}

	/// <summary>
	/// The order of a wall's posts: "newest" first (the default) or "oldest" first.
	/// </summary>
	public class WallSortType
	{
		private readonly string name;

		public WallSortType(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>
	/// A post on a wall.
	/// </summary>
	public class Wall
	{
		[JsonProperty("id")]
		public string Id { get; private set; }

		[JsonProperty("sender")]
		public ChatUser Sender { get; set; }

		[JsonProperty("message")]
		public string Message { get; private set; }

		[JsonProperty("language")]
		public string Language { get; private set; }

		[JsonProperty("activity_type")]
		public WallActivityType ActivityType { get; private set; }

		[JsonProperty("date")]
		public DateTimeOffset Date { get; private set; }
	}
}
