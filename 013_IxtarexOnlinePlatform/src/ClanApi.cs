using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// Requests of the social service about groups (clans): their fields, members and owners, the
	/// searches and the game's clan configuration. Custom fields are the keys starting with "_".
	/// </summary>
	public static class ClanApi
	{
		private static FedRequestMessage Group(Session session, HttpMethod method, string clanId, string path = "")
		{
			return SocialApi.Social(session, method, "groups/" + Uri.EscapeDataString(clanId) + path);
		}

		public static FedRequestMessage CreateClan(Session session, string name, string category, string description, int? maxSize, ClanMembership membership, ClanType type,
			ClanVisibility visibility, string avatarUrl, int? score, int? matchmakingScore, int? recommendationScore, string recommendationFilter, CustomProperties customParams, string clanId)
		{
			return SocialApi.Social(session, HttpMethod.Post, "groups")
				.With("name", name).With("category", category).With("description", description).With("member_limit", maxSize).With("membership", membership)
				.With("type", type).With("visibility", visibility).With("avatar", avatarUrl).With("score", score).With("matchmaking_score", matchmakingScore)
				.With("recommendation_score", recommendationScore).With("recommendation_filter", recommendationFilter).With("custom", customParams).With("id", clanId);
		}

		/// <summary>
		/// Sets the fields given; only an owner may. owners become owners, removeOwners stop being.
		/// </summary>
		public static FedRequestMessage UpdateClan(Session session, string clanId, string name = null, string category = null, string description = null, int? clanMaxSize = null,
			ClanMembership membership = null, string avatarUrl = null, long? score = null, int? matchmakingScore = null, int? recommendationScore = null,
			string recommendationFilter = null, CustomProperties customParams = null, List<string> owners = null, List<string> removeOwners = null)
		{
			return Group(session, HttpMethod.Post, clanId)
				.With("name", name).With("category", category).With("description", description).With("member_limit", clanMaxSize).With("membership", membership)
				.With("avatar", avatarUrl).With("score", score).With("matchmaking_score", matchmakingScore).With("recommendation_score", recommendationScore)
				.With("recommendation_filter", recommendationFilter).With("custom", customParams).With("owners", owners).With("remove_owners", removeOwners);
		}

		public static FedRequestMessage ShowClan(Session session, string clanId)
		{
			return Group(session, HttpMethod.Get, clanId);
		}

		public static FedRequestMessage DeleteClan(Session session, string clanId)
		{
			return Group(session, HttpMethod.Post, clanId, "/delete");
		}

		/// <summary>
		/// Joins the group; one that approves its members gets a membership request instead.
		/// </summary>
		public static FedRequestMessage JoinClan(Session session, string clanId, bool alertKairos)
		{
			return Group(session, HttpMethod.Post, clanId, "/join").With("alert_kairos", alertKairos);
		}

		public static FedRequestMessage LeaveClan(Session session, string clanId)
		{
			return Group(session, HttpMethod.Post, clanId, "/leave");
		}

		/// <summary>
		/// An owner adds the player; the answer holds the group under "group".
		/// </summary>
		public static FedRequestMessage AddMember(Session session, string clanId, Credential member, bool alertKairos)
		{
			return Group(session, HttpMethod.Post, clanId, "/members/" + member.ToUrlEncodedString() + "/add").With("alert_kairos", alertKairos);
		}

		public static FedRequestMessage DeleteMember(Session session, string clanId, Credential member)
		{
			return Group(session, HttpMethod.Post, clanId, "/members/" + member.ToUrlEncodedString() + "/delete");
		}

		public static FedRequestMessage CheckMembership(Session session, string clanId, Credential member)
		{
			return Group(session, HttpMethod.Get, clanId, "/members/" + member.ToUrlEncodedString());
		}

		public static FedRequestMessage ListMembers(Session session, string clanId, int limit, int offset, bool ownersOnly)
		{
			return Group(session, HttpMethod.Get, clanId, "/members").With("limit", limit).With("offset", offset).With("owners", ownersOnly);
		}

		public static FedRequestMessage MemberUpdateCustomFields(Session session, string clanId, Credential member, CustomProperties customFields)
		{
			return Group(session, HttpMethod.Post, clanId, "/members/" + member.ToUrlEncodedString() + "/fields").WithBody(customFields);
		}

		public static FedRequestMessage GetClanField(Session session, string clanId, string fieldName)
		{
			return Group(session, HttpMethod.Get, clanId, "/fields/" + Uri.EscapeDataString(fieldName));
		}

		/// <summary>
		/// Sets the field to value, JSON text.
		/// </summary>
		public static FedRequestMessage SetClanField(Session session, string clanId, string fieldName, string value)
		{
			return Group(session, HttpMethod.Post, clanId, "/fields/" + Uri.EscapeDataString(fieldName)).WithBody(value);
		}

		public static FedRequestMessage IncrementClanField(Session session, string clanId, string fieldName, int by)
		{
			return Group(session, HttpMethod.Post, clanId, "/fields/" + Uri.EscapeDataString(fieldName) + "/increment").With("by", by);
		}

		public static FedRequestMessage DecrementClanField(Session session, string clanId, string fieldName, int by)
		{
			return IncrementClanField(session, clanId, fieldName, -by);
		}

		private static FedRequestMessage Search(Session session, string category, int limit)
		{
			return SocialApi.Social(session, HttpMethod.Get, "groups").With("category", category).With("limit", limit);
		}

		public static FedRequestMessage SearchClans(Session session, string category, int limit, int offset, bool random)
		{
			return Search(session, category, limit).With("offset", offset).With("random", random);
		}

		/// <summary>
		/// Groups whose name or description holds one of the space separated keywords.
		/// </summary>
		public static FedRequestMessage SearchClansByKeywords(Session session, string category, string keywords, int limit, int offset)
		{
			return Search(session, category, limit).With("keywords", keywords).With("offset", offset);
		}

		/// <summary>
		/// Groups ordered by how near their matchmaking score is to score.
		/// </summary>
		public static FedRequestMessage SearchClansByMatchmakingScore(Session session, string category, int limit, int? score)
		{
			return Search(session, category, limit).With("matchmaking_score", score ?? 0);
		}

		/// <summary>
		/// Groups of the recommendation filter, ordered by how near their recommendation score is to score.
		/// </summary>
		public static FedRequestMessage SearchClansByRecommendationScore(Session session, string category, string filter, int limit, int? score)
		{
			return Search(session, category, limit).With("recommendation_filter", filter).With("recommendation_score", score ?? 0);
		}

		public static FedRequestMessage GetClanConfiguration(Session session)
		{
			return SocialApi.Social(session, HttpMethod.Get, "groups_config");
		}

		public static FedRequestMessage UpdateClanConfiguration(Session session, JObject config)
		{
			return SocialApi.Social(session, HttpMethod.Post, "groups_config").WithBody(config.ToString(Formatting.None));
		}
	}

	/// <summary>
	/// A named option of a group, written as its name.
	/// </summary>
	public abstract class ClanOption
	{
		protected ClanOption(string value)
		{
			Value = value;
		}

		public string Value { get; }

		public override string ToString()
		{
			return Value;
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj.GetType() == GetType() && ((ClanOption)obj).Value == Value;
		}

		public override int GetHashCode()
		{
			return Value?.GetHashCode() ?? 0;
		}
	}

	public class ClanOptionConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return typeof(ClanOption).IsAssignableFrom(objectType);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			return reader.TokenType == JsonToken.Null ? null : Activator.CreateInstance(objectType, (string)reader.Value);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			writer.WriteValue(value.ToString());
		}
	}

	/// <summary>
	/// How players become members: they join an "open" group (the default); a group with
	/// "approval" gets a membership request that an owner accepts.
	/// </summary>
	[JsonConverter(typeof(ClanOptionConverter))]
	public class ClanMembership : ClanOption
	{
		public ClanMembership(string value) : base(value)
		{
		}
	}

	[JsonConverter(typeof(ClanOptionConverter))]
	public class ClanType : ClanOption
	{
		public ClanType(string value) : base(value)
		{
		}
	}

	/// <summary>
	/// "public" (the default) or "private": a private group is left out of searches.
	/// </summary>
	[JsonConverter(typeof(ClanOptionConverter))]
	public class ClanVisibility : ClanOption
	{
		public ClanVisibility(string value) : base(value)
		{
		}
	}

	/// <summary>
	/// What a clan notification on the group's wall tells.
	/// </summary>
	public enum ClanNotifictionType
	{
		MemberJoined,
		MemberLeft,
		MemberPromoted,
		MemberDemoted,
		MemberKicked,
	}
}
