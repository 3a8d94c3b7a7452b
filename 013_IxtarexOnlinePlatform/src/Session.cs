using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// A player's session on the federation: the credential it was opened with, the fed id the
	/// authentication service gave it, and one access token per set of scopes, asked for when a
	/// request first needs it. Services reached through GetService act for this session.
	/// </summary>
	public class Session : IDisposable
	{
		private readonly string password;
		private readonly string deviceId;
		private readonly IReadOnlyDictionary<string, object> deviceArgs;
		private readonly Dictionary<string, Task<string>> accessTokens = new Dictionary<string, Task<string>>();
		private readonly ConcurrentDictionary<Type, Service> services = new ConcurrentDictionary<Type, Service>();
		private readonly CancellationTokenSource cancellationSource = new CancellationTokenSource();

		protected Session(Federation federation, Credential credential, string password, string deviceId, IReadOnlyDictionary<string, object> deviceArgs)
		{
			Federation = federation;
			Credential = credential;
			this.password = password;
			this.deviceId = deviceId;
			this.deviceArgs = deviceArgs;
		}

		public Federation Federation { get; }

		/// <summary>
		/// The credential the session was opened with.
		/// </summary>
		public Credential Credential { get; }

		/// <summary>
		/// The player's fed id ("fed_id:..."), known once the session is authorized.
		/// </summary>
		public Credential FedId { get; private set; }

		/// <summary>
		/// Cancelled when the session is disposed; every request of the session ends with it.
		/// </summary>
		public CancellationToken CancellationToken
		{
			get { return cancellationSource.Token; }
		}

		internal static async Task<Session> GetSession(Federation federation, Credential credential, string password, string deviceId,
			IReadOnlyDictionary<string, object> deviceArgs, List<string> initialScopes, CancellationToken ct)
		{
			var session = new Session(federation, credential, password, deviceId, deviceArgs);
			await session.GetAccessToken(initialScopes ?? new List<string> { "auth" }, true, null, ct);
			return session;
		}

		/// <summary>
		/// The access token for the scopes. With useCache, a token given before for the same scopes
		/// is reused; otherwise the authentication service is asked again.
		/// </summary>
		public Task<string> GetAccessToken(IEnumerable<string> scopes, bool useCache, Credential? forUser, CancellationToken ct)
		{
			string scope = string.Join(" ", scopes.Distinct().OrderBy(x => x, StringComparer.Ordinal));
			string key = scope + "|" + forUser;
			lock (accessTokens)
			{
				if (!useCache || !accessTokens.TryGetValue(key, out Task<string> token) || token.IsFaulted || token.IsCanceled)
				{
					token = Authorize(scope, forUser, ct);
					accessTokens[key] = token;
				}
				return token;
			}
		}

		/// <summary>
		/// Forgets the access tokens, so that the next request asks for new ones.
		/// </summary>
		public void ResetToken()
		{
			lock (accessTokens)
			{
				accessTokens.Clear();
			}
		}

		private async Task<string> Authorize(string scope, Credential? forUser, CancellationToken ct)
		{
			using (var request = new FedRequestMessage(OnlineService.Authentication, "authorize") { Method = HttpMethod.Post, Session = this })
			{
				request.Parameters["client_id"] = Federation.ClientId;
				request.Parameters["username"] = Credential.FormattedCredential;
				request.Parameters["password"] = password;
				request.Parameters["scope"] = scope;
				request.With("device_id", deviceId).With("device_args", deviceArgs).With("for_username", forUser?.FormattedCredential);
				AddAuthorizeParameters(request);

				var response = await Federation.SendRequest(request, ct);
				var json = JObject.Parse(await response.Content.ReadAsStringAsync());
				FedId = (string)json["fed_id"];
				OnAuthorized(json);
				return (string)json["access_token"];
			}
		}

		protected virtual void AddAuthorizeParameters(FedRequestMessage request)
		{
		}

		protected virtual void OnAuthorized(JObject answer)
		{
		}

		public T GetService<T>() where T : Service, new()
		{
			return (T)services.GetOrAdd(typeof(T), _ => new T { Session = this });
		}

		/// <summary>
		/// Sends the request and reads the answer as JSON.
		/// </summary>
		public async Task<JsonResponse> JsonRequest(FedRequestMessage request, CancellationToken ct, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
		{
			using (var response = await Federation.SendRequest(request, ct, file, member, line))
			{
				string text = await response.Content.ReadAsStringAsync(ct);
				return new JsonResponse(string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text), response.Headers.Date ?? DateTimeOffset.UtcNow);
			}
		}

		/// <summary>
		/// Sends the request and reads the answer as a T.
		/// </summary>
		public async Task<ObjectResponse<T>> ObjectRequest<T>(FedRequestMessage request, CancellationToken ct, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
		{
			var response = await JsonRequest(request, ct, file, member, line);
			return new ObjectResponse<T>(response.Token == null ? default(T) : response.Token.ToObject<T>(JsonSerializer.CreateDefault()));
		}

		/// <summary>
		/// Every credential linked to the player's account.
		/// </summary>
		public async Task<IReadOnlyList<Credential>> GetCredentialList(CancellationToken ct)
		{
			using (var request = new FedRequestMessage(this, OnlineService.Authentication, HttpMethod.Get, "users/me/credentials", "auth"))
			{
				return (await ObjectRequest<List<Credential>>(request, ct)).Value;
			}
		}

		/// <summary>
		/// A short public name of the player's account (the id the player gives support), made once and kept.
		/// </summary>
		public async Task<string> CreateAlias(CancellationToken ct)
		{
			using (var request = new FedRequestMessage(this, OnlineService.Authentication, HttpMethod.Post, "users/me/alias", "auth"))
			{
				return (await JsonRequest(request, ct)).Token?["alias"]?.ToString();
			}
		}

		public void Dispose()
		{
			cancellationSource.Cancel();
		}
	}

	/// <summary>
	/// A session whose requests act for another user: it authenticates with its own credential and
	/// names the user it represents, whose fed id the service asserts.
	/// </summary>
	public class SessionForUser : Session
	{
		private SessionForUser(Federation federation, Credential credential, string password, Credential forUserCredential, string deviceId, IReadOnlyDictionary<string, object> deviceArgs)
			: base(federation, credential, password, deviceId, deviceArgs)
		{
			ForUserCredential = forUserCredential;
		}

		public Credential ForUserCredential { get; }

		/// <summary>
		/// The fed id of the user the session acts for.
		/// </summary>
		public Credential ForUserIxtarexId { get; private set; }

		internal static async Task<SessionForUser> GetSessionForUser(Federation federation, Credential credential, string password, Credential forUserCredential,
			string deviceId, IReadOnlyDictionary<string, object> deviceArgs, List<string> initialScopes, CancellationToken ct)
		{
			var session = new SessionForUser(federation, credential, password, forUserCredential, deviceId, deviceArgs);
			await session.GetAccessToken(initialScopes ?? new List<string> { "auth" }, true, null, ct);
			return session;
		}

		protected override void AddAuthorizeParameters(FedRequestMessage request)
		{
			request.Parameters["for_username"] = ForUserCredential.FormattedCredential;
		}

		protected override void OnAuthorized(JObject answer)
		{
			ForUserIxtarexId = (string)answer["for_fed_id"];
		}
	}
}
