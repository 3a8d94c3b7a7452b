using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// A leaderboard of the leaderboard service: each player's best score, ranked in the
	/// leaderboard's sort order.
	/// </summary>
	public class Leaderboard
	{
		public enum LeaderboardSort
		{
			/// <summary>Higher scores rank first.</summary>
			Descending,
			/// <summary>Lower scores rank first.</summary>
			Ascending,
		}

		public class Entry
		{
			[JsonProperty("rank")]
			public int Rank { get; private set; }

			[JsonProperty("credential")]
			public Credential Credential { get; private set; }

			[JsonProperty("name")]
			public string Name { get; private set; }

			[JsonProperty("score")]
			public long Score { get; private set; }
		}

		internal Leaderboard(Session session, string name, LeaderboardSort sort)
		{
			Session = session;
			Name = name;
			Sort = sort;
		}

		public Session Session { get; }

		public string Name { get; }

		public LeaderboardSort Sort { get; }

		private FedRequestMessage Request(HttpMethod method, string path)
		{
			return new FedRequestMessage(Session, OnlineService.Leaderboard, method, "leaderboards/" + Uri.EscapeDataString(Name) + path).With("sort", Sort);
		}

		/// <summary>
		/// Posts the player's score; it stays only if it is better than the one held.
		/// </summary>
		public async Task PostScore(long score, CancellationToken ct)
		{
			using (var request = Request(HttpMethod.Post, "/scores").With("score", score))
			{
				await Session.JsonRequest(request, ct);
			}
		}

		/// <summary>
		/// The first limit entries.
		/// </summary>
		public async Task<List<Entry>> GetScores(int limit, CancellationToken ct)
		{
			using (var request = Request(HttpMethod.Get, "").With("limit", limit))
			{
				return (await Session.ObjectRequest<List<Entry>>(request, ct)).Value;
			}
		}
	}

	/// <summary>
	/// A player's messages of one transport of the message service.
	/// </summary>
	public class Messaging
	{
		internal Messaging(Session session, string transport)
		{
			Session = session;
			Transport = transport;
		}

		public Session Session { get; }

		public string Transport { get; }

		public async Task SendMessage(Credential to, JObject message, CancellationToken ct)
		{
			using (var request = new FedRequestMessage(Session, OnlineService.Message, HttpMethod.Post, "messages/" + Uri.EscapeDataString(Transport) + "/" + to.ToUrlEncodedString()).WithBody(message.ToString(Formatting.None)))
			{
				await Session.JsonRequest(request, ct);
			}
		}

		/// <summary>
		/// The messages waiting for the player, oldest first, each as { id, from, date, body };
		/// once received they are no longer waiting.
		/// </summary>
		public async Task<List<JObject>> ReceiveMessages(CancellationToken ct)
		{
			using (var request = new FedRequestMessage(Session, OnlineService.Message, HttpMethod.Post, "messages/" + Uri.EscapeDataString(Transport) + "/me/receive"))
			{
				return (await Session.ObjectRequest<List<JObject>>(request, ct)).Value;
			}
		}
	}

	/// <summary>
	/// A player's CRM configuration, which the configuration service chooses from the player's
	/// profile.
	/// </summary>
	public class Crm
	{
		internal Crm(Session session, Credential credential)
		{
			Session = session;
			Credential = credential;
		}

		public Session Session { get; }

		public Credential Credential { get; }

		/// <summary>
		/// The configuration last loaded, or null.
		/// </summary>
		public JObject Config { get; private set; }

		public async Task<JObject> LoadConfig(CancellationToken ct)
		{
			using (var request = new FedRequestMessage(Session, OnlineService.Configuration, HttpMethod.Get, "crm/" + Credential.ToUrlEncodedString()))
			{
				Config = (await Session.JsonRequest(request, ct)).Token as JObject;
				return Config;
			}
		}
	}
}
