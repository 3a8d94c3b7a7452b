using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// Requests of the authentication service's ban tool. They carry the moderator's own
	/// credential and password instead of an access token.
	/// </summary>
	public static class BanToolApi
	{
		internal static FedRequestMessage BanTool(Session session, HttpMethod method, string path, string credential, string password)
		{
			return new FedRequestMessage(OnlineService.Authentication, "bantool/" + path) { Method = method, Session = session }
				.With("bantool_credential", credential).With("bantool_password", password);
		}

		/// <summary>
		/// One page of the campaigns that match the filters given.
		/// </summary>
		public static FedRequestMessage RetrieveCampaigns(Session session, string credential, string password, int page, string id, string creatorEmailAddress, string action,
			DateTime? startDate, DateTime? endDate, int? pageLimit, List<string> campaignAccountsType)
		{
			return BanTool(session, HttpMethod.Get, "campaigns", credential, password).With("page", page).With("id", id).With("creator", creatorEmailAddress)
				.With("action", action).With("start", startDate).With("end", endDate).With("page_limit", pageLimit)
				.With("accounts_type", campaignAccountsType == null ? null : string.Join(",", campaignAccountsType));
		}

		public static FedRequestMessage RetrieveActions(Session session, string credential, string password)
		{
			return BanTool(session, HttpMethod.Get, "actions", credential, password);
		}

		public static FedRequestMessage RetrieveAssets(Session session, string credential, string password)
		{
			return BanTool(session, HttpMethod.Get, "assets", credential, password);
		}

		public static FedRequestMessage RetrieveReasons(Session session, string credential, string password)
		{
			return BanTool(session, HttpMethod.Get, "reasons", credential, password);
		}
	}

	/// <summary>
	/// A player handed to the ban tool, and why.
	/// </summary>
	public class SuspiciousUser
	{
		public Credential Credential { get; set; }

		public string Reason { get; set; }
	}

	/// <summary>
	/// A moderation campaign: sanctions applied to a list of players at once.
	/// </summary>
	public class BanToolCampaign
	{
		public enum SanctionType
		{
			/// <summary>The player can no longer open a session.</summary>
			Ban,
			/// <summary>The player can no longer send chat messages.</summary>
			ChatBan,
		}

		private readonly Session session;

		public BanToolCampaign(Session session)
		{
			this.session = session;
		}

		public async Task CreateCampaign(CancellationToken ct, string credential, string password, List<SuspiciousUser> users, List<SanctionType> actions, string comment)
		{
			var body = new JObject
			{
				["users"] = new JArray(users.Select(x => new JObject { ["credential"] = x.Credential.FormattedCredential, ["reason"] = x.Reason })),
				["actions"] = new JArray(actions.Select(x => x.ToString())),
				["comment"] = comment,
			};
			using (var request = BanToolApi.BanTool(session, HttpMethod.Post, "campaigns", credential, password).WithBody(body.ToString()))
			{
				await session.JsonRequest(request, ct);
			}
		}
	}
}
