/*
 * Keeps a client-side copy of a clan (a group on the online platform) in step with the server and
 * exposes the calls that change it. Most mutating methods follow the same path: build a request
 * with ClanApi, send it through the session, feed the returned JSON into PopulateClan, refresh the
 * member list with GetAllMembers, then raise Changed. Members and MemberCount are shared state:
 * GetAllMembers only contacts the server when the two disagree, so the cached add/remove helpers
 * and the field setters keep them aligned. Custom fields are the JSON properties whose names start
 * with an underscore, collected into CustomProperties.
 */
using Ixtarex.Collections;
using Ixtarex.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using HttpMethod = System.Net.Http.HttpMethod;

namespace Ixtarex.OnlinePlatform
{
	public class Clan : ICustomProperties
	{
		[SerializeIgnore]
		public Session Session { get; internal set; }		

		[JsonProperty(PropertyName = "edit_permissions")]
		[SerializeIgnore]
		public string EditPermission { get; protected set; }

		[SerializeIgnore]
		[JsonProperty(PropertyName = "recommendation_score")]
		public float RecommendationScore { get; protected set; }

		[SerializeIgnore]
		[JsonProperty(PropertyName = "matchmaking_score")]
		public int MatchmakingScore { get; protected set; }

		[SerializeIgnore]
		[JsonProperty(PropertyName = "days_offline_before_demotion")]
		public int DaysOfflineBeforeDemotion { get; protected set; }

		[SerializeIgnore]
		[JsonProperty(PropertyName = "recommendation_filter")]
		public string RecommendationFilter { get; protected set; }

		[JsonProperty(PropertyName = "participations")]
		[SerializeIgnore]
		public List<string> Participations { get; protected set; }

		[JsonProperty(PropertyName = "visibility")]
		[SerializeIgnore]
		public ClanVisibility Visibility { get; protected set; }

		[SerializeIgnore]
		[JsonProperty(PropertyName = "type")]
		public ClanType Type { get; protected set; }

		[JsonProperty(PropertyName = "id")]
		public string Id { get; protected set; }

		[JsonProperty(PropertyName = "name")]
		public string Name { get; protected set; }

		[JsonProperty(PropertyName = "description")]
		public string Description { get; set; }

		[JsonProperty(PropertyName = "category")]
		public string Category { get; protected set; }

		[JsonProperty(PropertyName = "currency")]
		public int Currency { get; set; }

		[JsonProperty(PropertyName = "score")]
		public long Score { get; set; }

		[JsonProperty(PropertyName = "inventory")]
		public Dictionary<string, object> Inventory { get; set; }

		[JsonProperty(PropertyName = "avatar")]
		public string AvatarUrl { get; set; }

		[JsonProperty(PropertyName = "member_count")]
		public int MemberCount { get; protected set; }

		[JsonProperty(PropertyName = "member_limit", NullValueHandling = NullValueHandling.Ignore)]
		public int MemberLimit { get; protected set; }

		[JsonProperty(PropertyName = "owner")]
		public ClanMember Owner { get; protected set; }

		[JsonProperty(PropertyName = "owners")]
		public List<ClanMember> Owners { get; protected set; }

		[JsonProperty(PropertyName = "members")]
		public List<ClanMember> Members { get; protected set; }

		[JsonProperty(PropertyName = "membership")]
		public ClanMembership Membership { get; set; }

		public Credential Caller { get; internal set; }

		/// <summary>
		/// Looks up the caller among the cached members by matching either its credential or its
		/// FedId against Caller; yields null when the caller is not in Members.
		/// </summary>
		public ClanMember Me
		{
			get
			{
				var me = Members.FirstOrDefault(x => x.Credential == Caller || x.FedId == Caller);
				return me;
			}
		}

		#region custom fields

		public CustomProperties CustomProperties { get; protected set; } = new CustomProperties();
		
		#endregion

		/// <summary>
		/// Checks only the cached Owners list, which is filled by GetOwners or by populated server
		/// data, against both credential and FedId.
		/// </summary>
		public bool IsOwner(Credential credential)
		{
			return Owners.Any(x => x.FedId == credential || x.Credential == credential);
		}

		/// <summary>
		/// Lists start empty rather than null so Me, IsOwner and the member helpers can run before
		/// any server data arrives.
		/// </summary>
		internal Clan()
		{
			CustomProperties = new CustomProperties();
			Owners = new List<ClanMember>();
			Members = new List<ClanMember>();
		}

		/// <summary>
		/// The score parameter defaults to null like the other optional fields, so calling this
		/// without a score does not send one.
		/// </summary>
		public async Task UpdateClan(CancellationToken ct, string name = null, string category = "Clan", string description = null,
			int? clanMaxSize = null, ClanMembership membership = null, string avatarUrl = null,
			long? score = null, int? matchmakingScore = null, int? recommendationScore = null,
			string recommendationFilter = null, CustomProperties customParams = null)
		{
			// Null optional arguments are passed through to ClanApi.UpdateClan as they are; the
			// whole response token is then treated as the clan object.
			using (var request = ClanApi.UpdateClan(Session, Id, name, category, description, clanMaxSize, membership,
				avatarUrl: avatarUrl, score: score,
				matchmakingScore: matchmakingScore, recommendationScore: recommendationScore,
				recommendationFilter: recommendationFilter, customParams: customParams))
			{
				var jsonData = (await Session.JsonRequest(request, ct)).Token as JObject;
				PopulateClan(jsonData);
				await GetAllMembers(ct);
				Changed?.Invoke(this);
			}
		}

		public async Task DeleteClan(CancellationToken ct)
		{
			using (var request = ClanApi.DeleteClan(Session, Id))
			{
				await Session.JsonRequest(request, ct);
			}
		}

		public async Task InviteMember(CancellationToken ct, Credential memberToAdd)
		{
			using (var request = ClanApi.AddMember(Session, Id, memberToAdd, true))
			{
				var jsonData = (await Session.JsonRequest(request, ct)).Token as JObject;
				// Unlike UpdateClan, the clan data here sits under the "group" key of the
				// response.
				PopulateClan(jsonData.Value<JObject>("group"));
				await GetAllMembers(ct);
				Changed?.Invoke(this);
			}
		}

		public async Task<SocialRequestObject> AcceptPendingRequest(CancellationToken ct, Session ownerSession, string requestId)
		{
			// The request is built with this clan's Session but sent through ownerSession; on a
			// non-null reply the embedded "group" refreshes the clan before the reply is returned
			// as a request object.
			using (var request = SocialApi.MakeChoiceOnPendingRequest(Session, SocialApi.RequestOperation.accept, requestId))
			{
				var response = await ownerSession.JsonRequest(request, ct);
				if (response?.Token != null)
				{	
					PopulateClan(response.Token.Value<JObject>("group"));
					await GetAllMembers(ct);
					Changed?.Invoke(this);
					return response.Token.ToObject<SocialRequestObject>();
				}
				return null;
			}
		}

		public async Task<SocialRequestObject> DeclinePendingRequest(CancellationToken ct, Session ownerSession, string requestId)
		{
			using (var request = SocialApi.MakeChoiceOnPendingRequest(Session, SocialApi.RequestOperation.reject, requestId))
			{
				// Declining does not touch the cached clan; a missing response or token yields
				// null.
				var response = await ownerSession.JsonRequest(request, ct);
				return response?.Token?.ToObject<SocialRequestObject>();
			}
		}

		public async Task DeleteMember(Credential memberToDelete, CancellationToken ct)
		{
			using (var request = ClanApi.DeleteMember(Session, Id, memberToDelete))
			{
				var jsonData = (await Session.JsonRequest(request, ct)).Token as JObject;
				PopulateClan(jsonData);
				await GetAllMembers(ct);
				Changed?.Invoke(this);
			}
		}

		public async Task LeaveClan(CancellationToken ct)
		{
			using (var request = ClanApi.LeaveClan(Session, Id))
			{
				var jsonData = (await Session.JsonRequest(request, ct)).Token as JObject;
				PopulateClan(jsonData);
				await GetAllMembers(ct);
				Changed?.Invoke(this);
			}
		}

		public delegate void ChangedHandler(Clan sender);
		public event ChangedHandler Changed;

		public void AddCachedMember(ClanMember member)
		{
			// Null members and members whose FedId is already cached are ignored, so the list
			// holds no duplicates and MemberCount rises only with a real add.
			if (member != null && !IsInClan(member.FedId))
			{
				Members.Add(member);
				MemberCount++;
				Changed?.Invoke(this);
			}
		}

		public void RemoveCachedMember(ClanMember member)
		{
			// Matching is by FedId; a null member gives a null id, and nothing is removed when no
			// cached member matches.
			var foundMember = GetMember(member?.FedId);
			if (foundMember != null)
			{
				Members.Remove(foundMember);
				MemberCount--;
				Changed?.Invoke(this);
			}
		}

		public async Task PromoteMemberToOwner(CancellationToken ct, ClanMember member, Session ownerSession)
		{
			await PromoteMemberToOwner(ct, member.Credential, ownerSession);
		}

		public async Task PromoteMemberToOwner(CancellationToken ct, Credential member, Session ownerSession)
		{
			// Promotion is an UpdateClan call whose owners list holds only this member; the
			// Credential is placed in a string list.
			using (var request = ClanApi.UpdateClan(ownerSession, Id, owners: new List<string>{ member }))
			{
				var jsonData = (await Session.JsonRequest(request, ct)).Token as JObject;
				PopulateClan(jsonData);
				await GetAllMembers(ct);
				Changed?.Invoke(this);
			}
		}

		public async Task DemoteOwnerToMember(CancellationToken ct, ClanMember member, Session ownerSession)
		{
			await DemoteOwnerToMember(ct, member.Credential, ownerSession);
		}

		public async Task DemoteOwnerToMember(CancellationToken ct, Credential owner, Session ownerSession)
		{
			// Demotion mirrors promotion, sending the owner in removeOwners instead.
			using (var request = ClanApi.UpdateClan(ownerSession, Id, removeOwners: new List<string>{ owner }))
			{
				var jsonData = (await Session.JsonRequest(request, ct)).Token as JObject;
				PopulateClan(jsonData);
				await GetAllMembers(ct);
				Changed?.Invoke(this);
			}
		}

		public async Task<List<SocialRequestObject>> GetPendingRequests(Session ownerSession, CancellationToken ct)
		{
			// Fetches all membership-approval requests visible to ownerSession and keeps only
			// those whose clan Id equals this clan's Id.
			return (await ownerSession.GetService<SocialService>()?.GetPendingRequests(RequestObjectType.MembershipApproval, ct: ct))
				.Where(request => request.Clan?.Id == Id)
				.ToList()
				?? new List<SocialRequestObject>();
		}

		public async Task<List<SocialRequestObject>> GetSentPendingRequests(CancellationToken ct)
		{
			return (await Session.GetService<SocialService>()?.GetSentPendingRequests(RequestObjectType.MembershipApproval, ct: ct))
				.Where(request => request.Clan?.Id == Id)
				.ToList()
				?? new List<SocialRequestObject>();
		}

		public async Task GetAllMembers(CancellationToken ct)
		{
			// The server is asked only when the cached list size differs from MemberCount; after
			// PopulateClan updates member_count, a mismatch triggers a reload.
			if(Members.Count != MemberCount)
			{
				// Page size is the larger of MemberLimit + 1 and 100: a limit of 50 asks for 100,
				// a limit of 150 asks for 151. The final flag is false here and true in GetOwners.
				using (var request = ClanApi.ListMembers(Session, Id, Math.Max(MemberLimit + 1, 100), 0, false))
				{
					var memberList = ((JArray)(await Session.JsonRequest(request, ct)).Token).ToObject<List<ClanMember>>();
					Members = memberList;
					// Setting the count from the fetched list makes the two equal, so the next
					// call skips the request until something changes either one.
					MemberCount = memberList.Count;
				}
			}
		}

		public async Task GetOwners(CancellationToken ct)
		{
			// Always fetches, with no count check, and replaces Owners outright.
			using (var request = ClanApi.ListMembers(Session, Id, Math.Max(MemberLimit + 1, 100), 0, true))
			{
				var ownerList = ((JArray)(await Session.JsonRequest(request, ct)).Token).ToObject<List<ClanMember>>();
				Owners = ownerList;
			}
		}

		public async Task<JObject> GetConfiguration(CancellationToken ct)
		{
			using (var request = ClanApi.GetClanConfiguration(Session))
			{
				return (await Session.JsonRequest(request, ct)).Token as JObject;
			}
		}

		public async Task UpdateConfiguration(CancellationToken ct, JObject config)
		{
			using (var request = ClanApi.UpdateClanConfiguration(Session, config))
			{
				await Session.JsonRequest(request, ct);
			}
		}

		/// <summary>
		/// Accepts either form of identity and compares it with both Credential and FedId of each
		/// cached member; a null Members list gives false.
		/// </summary>
		public bool IsInClan(Credential? credentialOrFedId)
		{
			return Members?.Any(x => x.Credential == credentialOrFedId || x.FedId == credentialOrFedId) ?? false;
		}

		public ClanMember GetMember(Credential? credentialOrFedId)
		{
			return Members?.FirstOrDefault(x => x.Credential == credentialOrFedId || x.FedId == credentialOrFedId);
		}

		public async Task<ObjectResponse<T>> GetField<T>(CancellationToken ct, string fieldName, T defaultValue)
		{
			ObjectResponse<T> response = null;
			using (var request = ClanApi.GetClanField(Session, Id, fieldName))
			{
				try
				{
					// A successful value is written back onto this object through UpdateField, so
					// a field named like a JSON property updates that property and an underscore
					// name lands in CustomProperties.
					response = await Session.ObjectRequest<T>(request, ct);
					UpdateField(fieldName, response.Value);
					Changed?.Invoke(this);
				}
				catch (OnlineRequestFailedException e)
				{
					// A 404 means the field does not exist and is answered with defaultValue
					// wrapped in a response; any other request failure is logged and the method
					// returns null.
					if (e.Response?.StatusCode == HttpStatusCode.NotFound)
					{
						Log.Warning($"Clan field \"{fieldName}\" does not exists");
						return new ObjectResponse<T>(defaultValue);
					}
					Log.Error("GetField Error", "Clan", null, e);
				}
			}

			return response;
		}

		public async Task SetField(string fieldName, object fieldValue, CancellationToken ct, EntityTagHeaderValue etag = null, bool loadMembers = true)
		{
			// The value is serialized to a JSON string before being handed to ClanApi.
			using (var request = ClanApi.SetClanField(Session, Id, fieldName, JsonConvert.SerializeObject(fieldValue)))
			{
				// An entity tag, when given, is sent as If-Match.
				if (etag != null)
					request.Headers.IfMatch.Add(etag);

				var jsonData = (await Session.JsonRequest(request, ct)).Token as JObject;
				PopulateClan(jsonData);

				// Without reloading, MemberCount is set to the cached list size so the populated
				// member_count cannot trigger a later reload in GetAllMembers.
				if (loadMembers)
					await GetAllMembers(ct);
				else
					MemberCount = Members.Count;

				Changed?.Invoke(this);
			}
		}

		public async Task IncrementField(string fieldName, int incrementBy, CancellationToken ct, bool loadMembers = true)
		{
			using (var request = ClanApi.IncrementClanField(Session, Id, fieldName, incrementBy))
			{
				var jsonData = (await Session.JsonRequest(request, ct)).Token as JObject;
				PopulateClan(jsonData);

				if (loadMembers)
					await GetAllMembers(ct);
				else
					MemberCount = Members.Count;

				Changed?.Invoke(this);
			}
		}

		public async Task DecrementField(string fieldName, int decrementBy, CancellationToken ct, bool loadMembers = true)
		{
			using (var request = ClanApi.DecrementClanField(Session, Id, fieldName, decrementBy))
			{
				var jsonData = (await Session.JsonRequest(request, ct)).Token as JObject;
				PopulateClan(jsonData);

				if (loadMembers)
					await GetAllMembers(ct);
				else
					MemberCount = Members.Count;

				Changed?.Invoke(this);
			}
		}

		public async Task UpdateMemberCustomFields(ClanMember member, CustomProperties newCustomProperties, CancellationToken ct)
		{
			// newProperties refers to the member's own CustomProperties object, so the new entries
			// are merged into it before the request is sent; existing keys are replaced and other
			// keys kept.
			var newProperties = member.CustomProperties;
			newCustomProperties.ForEach(x => newProperties.AddOrReplace(x.Key, x.Value));

			using (var request = ClanApi.MemberUpdateCustomFields(Session, Id, member.Credential, newProperties))
			{
				// Sent through Session.Federation.SendRequest; the response is not parsed into the
				// clan.
				await Session.Federation.SendRequest(request, ct);
				member.CustomProperties = newProperties;
				Changed?.Invoke(this);
			}
		}

		public async Task SendNotification(CancellationToken ct, ClanNotifictionType type, ClanMember receiver, ClanMember sender)
		{
			var extraFields = new ClanWallPostExtraFields
			{
				Type = type,
				Receiver = receiver
			};
			// With no sender given, the member matching the session's credential is used; if
			// neither exists the notification is only logged as an error.
			extraFields.TriggeredBy = sender ?? GetMember(Session?.Credential);

			var wallService = Session?.GetService<WallService>();
			if (extraFields.TriggeredBy == null)
			{
				Log.Error("Empty sender was provided in SendNotification", "Clan.Alerts");
			}
			else if (wallService != null && !string.IsNullOrEmpty(Id))
			{
				// The extra fields are serialized as the post message, which GetLastAlerts later
				// parses back.
				await wallService.PostOnWall(ct, WallObjectType.Groups, Id, JsonConvert.SerializeObject(extraFields), "en", WallActivityType.GamePost, true);
			}
		}

		public async Task<List<ClanWallPost>> GetLastAlerts(CancellationToken ct)
		{
			var clanWalls = new List<ClanWallPost>();
			var wallService = Session?.GetService<WallService>();
			if (wallService != null && !string.IsNullOrEmpty(Id))
			{
				// Reads the clan wall with a count argument of 3; without a wall service or an Id
				// the result is an empty list.
				foreach (var post in await wallService.ViewWall(ct, WallObjectType.Groups, Id, null, null, 3))
				{
					ClanWallPostExtraFields extraFields = null;
					try
					{
						extraFields = JsonConvert.DeserializeObject<ClanWallPostExtraFields>(post.Message);
						// When the wall post carries no usable sender, one is rebuilt from the
						// member recorded in the post's extra fields.
						if ((post.Sender == null || !post.Sender.Credential.IsValid) && extraFields.TriggeredBy != null)
						{
							post.Sender = new ChatUser
							{
								Credential = extraFields.TriggeredBy.Credential,
								Nickname = extraFields.TriggeredBy.Name,
								AvatarUrl = extraFields.TriggeredBy.AvatarUrl
							};
						}
					}
					catch
					{
					}
					// Posts whose message fails to parse are still added, with whatever
					// extraFields held when the exception occurred.
					clanWalls.Add(new ClanWallPost { OriginalPost = post, ExtraFields = extraFields });
				}
			}
			return clanWalls;
		}

		/// <summary>
		/// Applies every matching JSON property to this object, then copies each
		/// underscore-prefixed property into CustomProperties, replacing earlier values with the
		/// same name.
		/// </summary>
		private void PopulateClan(JObject data)
		{
			data.Populate(this);

			//picks all the custom params
			foreach (var property in data.Properties().Where(x => x.Name.StartsWith("_", StringComparison.Ordinal)))
			{
				CustomProperties.AddOrReplace(property.Name, property.Value.ToObject<object>());
			}
		}

		private void UpdateField(string fieldName, object fieldValue) // used for Get
		{
			// Wraps a single value as {fieldName: value} so it goes through the same population
			// path as full server replies.
			var jsonData = new JObject(new JProperty(fieldName, fieldValue));
			PopulateClan(jsonData);
		}

		/// <summary>
		/// The hash depends only on Id, so two instances for the same clan hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}
	}
}
