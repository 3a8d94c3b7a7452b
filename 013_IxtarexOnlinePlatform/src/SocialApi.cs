using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// Requests of the social service about events, connections between players (friends) and the
	/// requests that ask for a connection or a group membership.
	/// </summary>
	public static class SocialApi
	{
		public enum RequestOperation
		{
			accept,
			reject,
		}

		internal static FedRequestMessage Social(Session session, HttpMethod method, string path)
		{
			return new FedRequestMessage(session, OnlineService.Social, method, path);
		}

		public static FedRequestMessage GetEventRequest(Session session, string eventId, string lang)
		{
			return Social(session, HttpMethod.Get, "events/" + Uri.EscapeDataString(eventId)).With("lang", lang);
		}

		public static FedRequestMessage GetEventsRequest(Session session, IEnumerable<string> eventIds, string lang)
		{
			return Social(session, HttpMethod.Get, "events").With("ids", string.Join(",", eventIds)).With("lang", lang);
		}

		/// <summary>
		/// The rewards the credential earned in the event.
		/// </summary>
		public static FedRequestMessage GetAwardParticipantsRequest(Session session, string eventId, string credential)
		{
			return Social(session, HttpMethod.Get, "events/" + Uri.EscapeDataString(eventId) + "/awards/" + Uri.EscapeDataString(credential));
		}

		/// <summary>
		/// Asks for a connection of the type with the target. With requiredApproval, the target
		/// receives a request to accept; without, the connection is made at once.
		/// </summary>
		public static FedRequestMessage GetAddConnectionRequest(Session session, Credential targetCredential, string connectionType, Credential? requesterCredential, bool requiredApproval, bool alertKairos)
		{
			return Social(session, HttpMethod.Post, "connections/" + Uri.EscapeDataString(connectionType) + "/" + targetCredential.ToUrlEncodedString())
				.With("requester", requesterCredential).With("required_approval", requiredApproval).With("alert_kairos", alertKairos);
		}

		public static FedRequestMessage GetDeleteConnectionRequest(Session session, Credential targetCredential, string connectionType)
		{
			return Social(session, HttpMethod.Post, "connections/" + Uri.EscapeDataString(connectionType) + "/" + targetCredential.ToUrlEncodedString() + "/delete");
		}

		public static FedRequestMessage GetConnectionListRequest(Session session, string connectionType, TimeSpan? timeSinceLastLogin, uint? limit, bool? online)
		{
			return Social(session, HttpMethod.Get, "connections/" + Uri.EscapeDataString(connectionType))
				.With("since_last_login", (long?)timeSinceLastLogin?.TotalSeconds).With("limit", limit).With("online", online);
		}

		/// <summary>
		/// The requests sent to the player, of the type and status when given.
		/// </summary>
		public static FedRequestMessage GetPendingRequests(Session session, string requestType, uint? limit, uint? offset, string status)
		{
			return Social(session, HttpMethod.Get, "requests").With("type", requestType).With("limit", limit).With("offset", offset).With("status", status);
		}

		public static FedRequestMessage GetSentPendingRequests(Session session, string requestType, uint? limit, uint? offset)
		{
			return Social(session, HttpMethod.Get, "requests/sent").With("type", requestType).With("limit", limit).With("offset", offset);
		}

		public static FedRequestMessage CancelSentPendingRequest(Session session, string requestId)
		{
			return Social(session, HttpMethod.Post, "requests/" + Uri.EscapeDataString(requestId) + "/cancel");
		}

		public static FedRequestMessage MakeChoiceOnPendingRequest(Session session, RequestOperation op, string requestId)
		{
			return Social(session, HttpMethod.Post, "requests/" + Uri.EscapeDataString(requestId) + "/" + op);
		}
	}

	/// <summary>
	/// Request types of the social service.
	/// </summary>
	public static class RequestObjectType
	{
		/// <summary>A player asks to join a group that approves its members.</summary>
		public const string MembershipApproval = "membership_approval";
	}

	/// <summary>
	/// A request between players: a connection asked for, or a membership of a group (Clan).
	/// </summary>
	public class SocialRequestObject
	{
		[JsonProperty("id")]
		public string Id { get; private set; }

		[JsonProperty("type")]
		public string Type { get; private set; }

		/// <summary>
		/// "pending", "accepted", "rejected" or "cancelled".
		/// </summary>
		[JsonProperty("status")]
		public string Status { get; private set; }

		[JsonProperty("requester")]
		public Credential Requester { get; private set; }

		[JsonProperty("target")]
		public Credential Target { get; private set; }

		[JsonProperty("group")]
		public Clan Clan { get; private set; }
	}

	/// <summary>
	/// A time-limited event of the social service.
	/// </summary>
	public class SocialEvent
	{
		public SocialEvent(JToken token)
		{
			Token = token;
		}

		/// <summary>
		/// The event as the service gave it.
		/// </summary>
		public JToken Token { get; }
	}

	/// <summary>
	/// Requests of the social service about a player's social profile.
	/// </summary>
	public static class SocialProfileApi
	{
		public static FedRequestMessage GetSocialProfile(Session session, Credential credential)
		{
			return SocialApi.Social(session, HttpMethod.Get, "profiles/" + credential.ToUrlEncodedString());
		}

		/// <summary>
		/// Sets the values given; a null one is left as it is.
		/// </summary>
		public static FedRequestMessage UpdateSocialProfile(Session session, string name, string language, string country)
		{
			return SocialApi.Social(session, HttpMethod.Post, "profiles/me").With("name", name).With("language", language).With("country", country);
		}

		public static FedRequestMessage UpdateStatusLine(Session session, string statusLine)
		{
			return SocialApi.Social(session, HttpMethod.Post, "profiles/me/status").With("status_line", statusLine ?? "");
		}
	}
}
