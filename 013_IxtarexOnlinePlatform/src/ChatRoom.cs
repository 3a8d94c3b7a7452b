/*
 * Keeps a client-side copy of one chat room and its message stream. The constructor takes the
 * command and listen URLs from the join data. StartListening streams the listen response line by
 * line through Read and ParseLine, which update the room from room_info lines, add messages to a
 * sorted set capped at MaxMessages and raise ChatMessageReceived and Changed, or end listening on
 * disconnect lines. Send, report and moderation calls post to CommandUrl through the session.
 * StopListening cancels the shared source that StartListening links into its loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Collections;
using Ixtarex.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	public class ChatRoom
	{
		public delegate void ChangedHandler(ChatRoom sender);

		public delegate void ChatMessageReceivedDelegate(ChatRoom sender, ChatMessage message);

		public event ChatMessageReceivedDelegate ChatMessageReceived;

		public event ChangedHandler Changed;

		public const string SubType = "_sub_type";

		public const string SubTypeMessage = "Message";

		public const string SubTypeNotification = "Notification";

		/// <summary>
		/// Shared by all rooms: each room built by the full constructor takes the next number, so
		/// the first gets 1; the parameterless constructor leaves InstanceId at 0.
		/// </summary>
		private static int IdCounter;

		private int InstanceId;

		/// <summary>
		/// StartListening links this with its caller's token, so cancelling it here ends a running
		/// listen loop.
		/// </summary>
		private CancellationTokenSource listeningCancellationSource = new CancellationTokenSource();

		/// <summary>
		/// Ordered message history, trimmed to MaxMessages in ParseMessage and sent whole with each
		/// ReportUser call.
		/// </summary>
		protected Ixtarex.Collections.SortedSet<ChatMessage> chatMessages = new Ixtarex.Collections.SortedSet<ChatMessage>();

		public const int MaxCharactersInMessage = 256;

		public const int MaxMessages = 100;

		public IEnumerable<ChatMessage> ChatMessages => chatMessages.AsEnumerable();

		/// <summary>
		/// With InstanceId 3 this is "ChatRoom3", and LogChannel then becomes "ChatRoom3_general"
		/// when ChannelName is "general".
		/// </summary>
		public string LogCategory => $"ChatRoom{InstanceId}";

		public string LogChannel => (!string.IsNullOrEmpty(ChannelName)) ? (LogCategory + "_" + ChannelName) : LogCategory;

		[SerializeIgnore]
		public Session Session
		{
			get;
			private set;
		}

		[JsonProperty(PropertyName = "cmd_url")]
		[SerializeIgnore]
		public string CommandUrl
		{
			get;
			private set;
		}

		[JsonProperty(PropertyName = "listen_url")]
		[SerializeIgnore]
		public string ListenUrl
		{
			get;
			private set;
		}

		[JsonProperty(PropertyName = "send_quota")]
		[SerializeIgnore]
		public int MaxSendQuotaPerPeriod
		{
			get;
			internal set;
		}

		[JsonProperty(PropertyName = "quota_period")]
		[SerializeIgnore]
		public int SendQuotaPeriodInSeconds
		{
			get;
			internal set;
		}

		[JsonProperty(PropertyName = "reconnect_key")]
		[SerializeIgnore]
		public string ReconnectKey
		{
			get;
			internal set;
		}

		[SerializeIgnore]
		public ChannelType ChannelType
		{
			get;
			internal set;
		}

		[JsonProperty(PropertyName = "num_members")]
		public int CurrentNumberOfMembers
		{
			get;
			protected set;
		}

		[JsonProperty(PropertyName = "motd")]
		public string MessageOfTheDay
		{
			get;
			protected set;
		}

		public string Language
		{
			get;
			protected set;
		}

		public string ChannelName
		{
			get;
			protected set;
		}

		public DateTimeOffset ConnectedAt
		{
			get;
			set;
		}

		[SerializeIgnore]
		public bool Listening
		{
			get;
			private set;
		}

		internal ChatRoom()
		{
		}

		internal ChatRoom(Session session, DateTimeOffset connectedAt, JObject data, ChannelType channelType, string channelName, string language)
		{
			InstanceId = (IdCounter = IdCounter + 1);
			Session = session;
			ConnectedAt = connectedAt;
			ChannelType = channelType;
			ChannelName = channelName;
			Language = language;
			// Each key is read only if present, and https_listen_url wins over listen_url when
			// both are given.
			if (data.TryGetValue("cmd_url", out var value))
			{
				CommandUrl = (string)value;
			}
			if (data.TryGetValue("https_listen_url", out value))
			{
				ListenUrl = (string)value;
			}
			else if (data.TryGetValue("listen_url", out value))
			{
				ListenUrl = (string)value;
			}
		}

		/// <summary>
		/// Returns Idle when cancelled while listening, DisconnectedReplacedConnection on any other
		/// exception or end of stream, or whatever state a disconnect line produced.
		/// </summary>
		public async Task<ChatRoomState> StartListening(CancellationToken ct)
		{
			Log.Info(LogChannel + ".StartListening", LogCategory, null, null, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "StartListening", 111);
			ChatRoomState state = ChatRoomState.Idle;
			using (CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(listeningCancellationSource.Token, ct))
			{
				try
				{
					using (HttpResponseMessage response = await Listen(cts.Token))
					{
						using (Stream stream = await response.Content.ReadAsStreamAsync(ct))
						{
							using (StreamReader streamReader = new StreamReader(stream))
							{
								Listening = true;
								state = ChatRoomState.Listening;
								// Loops one line per pass and stops as soon as Read returns any
								// state other than Listening.
								while (!cts.IsCancellationRequested && state == ChatRoomState.Listening)
								{
									state = await Read(streamReader, cts.Token);
								}
							}
						}
					}
				}
				catch (OperationCanceledException)
				{
					// A cancellation before listening began leaves the state at its starting value
					// of Idle.
					if (state == ChatRoomState.Listening)
					{
						state = ChatRoomState.Idle;
					}
				}
				catch (Exception e)
				{
					Log.Error(LogChannel + ".StartListening", LogCategory, null, e, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "StartListening", 141);
					state = ChatRoomState.DisconnectedReplacedConnection;
				}
				finally
				{
					// Runs on every exit path, so Listening is true only while the read loop is
					// live.
					Listening = false;
				}
			}
			return state;
		}

		public void StopListening()
		{
			Log.Info(LogChannel + ".StopListening", LogCategory, null, null, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "StopListening", 153);
			// Any StartListening awaiting a line sees its linked token cancel and returns Idle.
			MoreAsync.CancelAndRenew(ref listeningCancellationSource);
		}

		public async Task<bool> SendMessage(ChatUser sender, string message, CustomProperties customParams, CancellationToken ct)
		{
			if (customParams == null)
			{
				customParams = new CustomProperties();
			}
			// Cut to MaxCharactersInMessage (256) characters.
			message = message.Truncate(MaxCharactersInMessage);
			// A value the caller already put under this key is kept; otherwise the truncated text
			// is stored.
			customParams.AddIfNotExists(ChatMessage.OriginalMessageJsonPropertyName, message);
			using (FedRequestMessage request = ChatApi.SendMessage(Session, CommandUrl, sender, message, customParams))
			{
				await Session.Federation.SendRequest(request, ct, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "SendMessage", 166);
				// Returns false only when the token was cancelled by the time the send completed;
				// otherwise true.
				if (ct.IsCancellationRequested)
				{
					return false;
				}
			}
			return true;
		}

		public async Task ReportUser(ChatUser sender, ChatUser reported, ReportType reportType, string reportDescription, CancellationToken ct)
		{
			// The room's full current message history is passed along as context for the report.
			using (FedRequestMessage request = ChatApi.ReportUser(Session, sender, reported, Session.Federation.ClientId, Language, ChannelType, ChannelName, reportType, reportDescription, chatMessages))
			{
				await Session.Federation.SendRequest(request, ct, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "ReportUser", 176);
				if (ct.IsCancellationRequested)
				{
					return;
				}
			}
		}

		public async Task ListUsers(int offset = 0, int limit = 100, CancellationToken ct = default(CancellationToken))
		{
			// Callers are expected to pass a real token even though the parameter has a default.
			Log.Assert(ct != default(CancellationToken), null, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "ListUsers", 184);
			using (FedRequestMessage request = ChatApi.ListUsers(Session, CommandUrl, offset, limit))
			{
				// The parsed response is read and then discarded, so the user list is not kept on
				// the room.
				_ = (await Session.JsonRequest(request, ct, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "ListUsers", 187)).Token;
				if (ct.IsCancellationRequested)
				{
					return;
				}
			}
		}

		/// <summary>
		/// The default duration of 86400 seconds is 24 hours; Log.Assert below again requires a
		/// real token.
		/// </summary>
		public async Task KickUser(Credential userToKick, string reason, int? durationInSeconds = 86400, CancellationToken ct = default(CancellationToken))
		{
			Log.Assert(ct != default(CancellationToken), null, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "KickUser", 195);
			using (FedRequestMessage request = ChatApi.KickUser(Session, CommandUrl, userToKick, reason, durationInSeconds))
			{
				_ = (await Session.JsonRequest(request, ct, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "KickUser", 198)).Token;
				if (ct.IsCancellationRequested)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Unlike KickUser and MuteUser, there is no assertion on the token here.
		/// </summary>
		public async Task UnkickUser(Credential userToUnkick, CancellationToken ct)
		{
			using (FedRequestMessage request = ChatApi.UnkickUser(Session, CommandUrl, userToUnkick))
			{
				_ = (await Session.JsonRequest(request, ct, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "UnkickUser", 208)).Token;
				if (ct.IsCancellationRequested)
				{
					return;
				}
			}
		}

		public async Task MuteUser(Credential userToMute, string reason, int? durationInSeconds = 86400, CancellationToken ct = default(CancellationToken))
		{
			Log.Assert(ct != default(CancellationToken), null, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "MuteUser", 216);
			using (FedRequestMessage request = ChatApi.MuteUser(Session, CommandUrl, userToMute, reason, durationInSeconds))
			{
				_ = (await Session.JsonRequest(request, ct, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "MuteUser", 219)).Token;
				if (ct.IsCancellationRequested)
				{
					return;
				}
			}
		}

		public async Task UnmuteUser(Credential userToUnmute, CancellationToken ct)
		{
			using (FedRequestMessage request = ChatApi.UnmuteUser(Session, CommandUrl, userToUnmute))
			{
				_ = (await Session.JsonRequest(request, ct, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "UnmuteUser", 229)).Token;
				if (ct.IsCancellationRequested)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Taking the old ConnectedAt keeps IsHistorical measured from the first connection, and
		/// old messages are added without the MaxMessages trim that ParseMessage applies.
		/// </summary>
		public void MergeRoomsFromDisconnection(ChatRoom oldRoom)
		{
			if (oldRoom != null)
			{
				ConnectedAt = oldRoom.ConnectedAt;
				foreach (ChatMessage chatMessage in oldRoom.ChatMessages)
				{
					chatMessages.Add(chatMessage);
				}
			}
		}

		private async Task<HttpResponseMessage> Listen(CancellationToken ct)
		{
			using (FedRequestMessage request = ChatApi.Listen(Session, ListenUrl))
			{
				// With ResponseHeadersRead below, the call returns once headers arrive, so the
				// body can be read as a stream while the server keeps writing.
				request.Timeout = -1L;
				HttpResponseMessage result = await Session.Federation.SendRequest(request, HttpCompletionOption.ResponseHeadersRead, ct, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "Listen", 252);
				// On cancellation this returns null instead of the response, and StartListening
				// then reads Content from that null response.
				if (ct.IsCancellationRequested)
				{
					return null;
				}
				return result;
			}
		}

		/// <summary>
		/// Reads exactly one line and returns the state StartListening should continue with.
		/// </summary>
		private async Task<ChatRoomState> Read(StreamReader reader, CancellationToken ct)
		{
			ChatRoomState state = ChatRoomState.Listening;
			try
			{
				// A null line (end of stream) ends listening as a replaced connection, so the
				// caller can reconnect.
				string line = await reader.ReadLineAsync(ct);
				if (line == null)
				{
					state = ChatRoomState.DisconnectedReplacedConnection;
				}
				else if (!string.IsNullOrWhiteSpace(line))
				{
					state = ParseLine(line, ct);
				}
			}
			catch (OperationCanceledException)
			{
				// A cancelled read ends the loop as Idle rather than as a disconnect.
				state = ChatRoomState.Idle;
			}
			return state;
		}

		/// <summary>
		/// Lines with an unknown or missing type are ignored and listening continues.
		/// </summary>
		private ChatRoomState ParseLine(string line, CancellationToken ct)
		{
			Log.Debug(LogChannel + ".ParseLine(line:" + line + ")", LogCategory, null, null, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "ParseLine", 280);
			ChatRoomState result = ChatRoomState.Listening;
			try
			{
				JObject message = JObject.Parse(line);
				switch ((string)message["type"])
				{
				case "room_info":
					ParseRoomInfo(message);
					break;
				case "message":
					ParseMessage(message);
					break;
				case "disconnect":
					result = ParseDisconnect(message, ct);
					break;
				}
			}
			catch (JsonReaderException e)
			{
				Log.Error(LogChannel + "." + MoreReflection.GetCaller("ParseLine") + "{line:" + line + "}", LogCategory, null, e, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "ParseLine", 301);
			}
			return result;
		}

		private void ParseRoomInfo(JObject roomInfo)
		{
			// The room_info line is read as a partial room and copied in by MergeRooms.
			ChatRoom partialRoom = roomInfo.ToObject<ChatRoom>();
			MergeRooms(partialRoom);
		}

		private void ParseMessage(JObject message)
		{
			ChatMessage chatMessage = message.ToObject<ChatMessage>();
			// Drops a message whose Id matches one already held.
			if (!ChatMessages.Any((ChatMessage x) => x.Id == chatMessage.Id))
			{
				// A message sent before this room connected, or before the old room's time after a
				// merge, is marked historical.
				chatMessage.IsHistorical = chatMessage.DateSent < ConnectedAt;
				chatMessages.Add(chatMessage);
				// Keeps at most MaxMessages by removing the first item, the smallest in the set's
				// order. For example, the 101st message added pushes one out.
				if (chatMessages.Count > MaxMessages)
				{
					chatMessages.Remove(chatMessages.First());
				}
				ParseMessageSubType(chatMessage);
				// The events fire only after the message is stored and the set is trimmed, so
				// handlers see the updated ChatMessages.
				this.ChatMessageReceived?.Invoke(this, chatMessage);
				this.Changed?.Invoke(this);
			}
		}

		private void ParseMessageSubType(ChatMessage chatMessage)
		{
			chatMessage.CustomProperties.Get<string>(SubType, SubTypeMessage);
		}

		private ChatRoomState ParseDisconnect(JObject disconnect, CancellationToken ct)
		{
			string reason = "";
			if (disconnect.TryGetValue("reason", out var value))
			{
				reason = (string)value;
			}
			Log.Warning(LogChannel + ".ParseDisconnect{reason:" + reason + "}", LogCategory, null, null, "c:\\.jenkins\\workspace\\PWC_EngineNightly_torbelix\\Engine\\Libraries\\OnlinePlatform\\Chat\\ChatRoom.cs", "ParseDisconnect", 342);
			// Only these two exact reasons map to DisconnectedIdleRoom; any other reason,
			// including a missing one, gives DisconnectedReplacedConnection.
			if (reason == "Idle channel" || reason == "Idle room")
			{
				return ChatRoomState.DisconnectedIdleRoom;
			}
			return ChatRoomState.DisconnectedReplacedConnection;
		}

		private void MergeRooms(ChatRoom room)
		{
			if (room != null)
			{
				// The URLs keep their current values when the incoming room has null, but the
				// member count, quotas, reconnect key and message of the day are copied as they
				// are, including null or zero.
				CommandUrl = (room.CommandUrl ?? CommandUrl);
				ListenUrl = (room.ListenUrl ?? ListenUrl);
				CurrentNumberOfMembers = room.CurrentNumberOfMembers;
				MaxSendQuotaPerPeriod = room.MaxSendQuotaPerPeriod;
				SendQuotaPeriodInSeconds = room.SendQuotaPeriodInSeconds;
				ReconnectKey = room.ReconnectKey;
				MessageOfTheDay = room.MessageOfTheDay;
				this.Changed?.Invoke(this);
			}
		}
	}
}
