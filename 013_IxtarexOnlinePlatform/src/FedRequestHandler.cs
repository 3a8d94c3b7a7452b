using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// Puts the real address on each FedRequestMessage before it goes out: the located service
	/// address and path, the parameters with the session's access token, and the request's timeout.
	/// </summary>
	public class FedRequestHandler : DelegatingHandler
	{
		private readonly Federation federation;

		public FedRequestHandler(HttpMessageHandler innerHandler, Federation federation) : base(innerHandler)
		{
			this.federation = federation;
		}

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
		{
			var fedRequest = request as FedRequestMessage;
			if (fedRequest == null)
			{
				return await base.SendAsync(request, ct);
			}

			string address = fedRequest.HasAbsolutePath
				? fedRequest.Path
				: (await federation.LocateService(fedRequest.Service, Federation.Protocol.Unspecified, ct)).TrimEnd('/') + "/" + fedRequest.Path.TrimStart('/');
			if (fedRequest.Session != null && fedRequest.Scope != null)
			{
				// Set on every send, so a retry after Session.ResetToken carries the new token.
				fedRequest.Parameters["access_token"] = await fedRequest.Session.GetAccessToken(fedRequest.Scope.Split(' '), true, null, ct);
			}
			string query = fedRequest.Parameters.ToString();
			fedRequest.RequestUri = new Uri(query.Length == 0 ? address : address + (address.Contains('?') ? "&" : "?") + query);

			long timeout = fedRequest.Timeout != 0 ? fedRequest.Timeout : federation.DefaultTimeoutMS;
			if (timeout < 0)
			{
				return await base.SendAsync(request, ct);
			}
			using (var timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(ct))
			{
				timeoutSource.CancelAfter(TimeSpan.FromMilliseconds(timeout));
				try
				{
					return await base.SendAsync(request, timeoutSource.Token);
				}
				catch (OperationCanceledException e) when (!ct.IsCancellationRequested)
				{
					throw new TimeoutException(string.Format("[{0}]/{1} took more than {2} ms", fedRequest.Service, fedRequest.Path, timeout), e);
				}
			}
		}
	}

	public enum InspectionResult
	{
		/// <summary>The response is handed to the caller.</summary>
		Ok,
		/// <summary>The request is sent again, while retries remain.</summary>
		Retry,
		/// <summary>The response is handed to the caller as it is, and not retried.</summary>
		Abort,
		/// <summary>The failure is thrown as an OnlineRequestFailedException.</summary>
		ThrowException,
	}

	/// <summary>
	/// What an inspector remembers about one request across its retries.
	/// </summary>
	public class ResponseInspectorState
	{
	}

	public interface IResponseInspector
	{
		ResponseInspectorState GetInitialState();

		InspectionResult Inspect(ResponseInspectorState state, HttpRequestMessage request, HttpResponseMessage response, Exception exception);
	}

	/// <summary>
	/// Sends a request and lets the inspectors judge each answer: the first one that is not Ok
	/// decides. A FedRequestMessage is sent again, as a copy, up to retryCount more times.
	/// </summary>
	public class RequestHandler : IDisposable
	{
		private readonly HttpClient client;
		private readonly IResponseInspector[] inspectors;
		private readonly int retryCount;

		public RequestHandler(HttpClient client, IEnumerable<IResponseInspector> inspectors, int retryCount)
		{
			this.client = client;
			this.inspectors = inspectors.ToArray();
			this.retryCount = retryCount;
		}

		public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption option, CancellationToken ct)
		{
			var states = inspectors.Select(x => x.GetInitialState()).ToArray();
			HttpRequestMessage message = request;
			for (int attempt = 0; ; attempt++)
			{
				HttpResponseMessage response = null;
				Exception error = null;
				try
				{
					response = await client.SendAsync(message, option, ct);
				}
				catch (Exception e) when (!ct.IsCancellationRequested)
				{
					error = e;
				}

				var result = InspectionResult.Ok;
				for (int i = 0; i < inspectors.Length && result == InspectionResult.Ok; i++)
				{
					result = inspectors[i].Inspect(states[i], request, response, error);
				}

				if (result == InspectionResult.Retry && attempt < retryCount && request is FedRequestMessage fedRequest)
				{
					response?.Dispose();
					message = fedRequest.Copy();
					continue;
				}
				if (response == null || result == InspectionResult.ThrowException)
				{
					throw new OnlineRequestFailedException("Request failed: " + (error?.Message ?? response?.StatusCode.ToString()), response, request as FedRequestMessage, error);
				}
				return response;
			}
		}

		public void Dispose()
		{
			client.Dispose();
		}
	}

	/// <summary>
	/// A service's answer read as JSON, with the date the server gave it.
	/// </summary>
	public class JsonResponse
	{
		public JsonResponse(JToken token, DateTimeOffset date)
		{
			Token = token;
			Date = date;
		}

		/// <summary>
		/// Null when the answer has no body.
		/// </summary>
		public JToken Token { get; }

		public DateTimeOffset Date { get; }
	}

	public class ObjectResponse<T>
	{
		public ObjectResponse(T value)
		{
			Value = value;
		}

		public T Value { get; }
	}

	public interface IOnlineRequestException
	{
		HttpResponseMessage Response { get; }

		FedRequestMessage Request { get; }
	}

	public class OnlineRequestFailedException : Exception, IOnlineRequestException
	{
		public OnlineRequestFailedException(string message) : this(message, null, null, null)
		{
		}

		public OnlineRequestFailedException(string message, HttpResponseMessage response, FedRequestMessage request, Exception innerException)
			: base(message, innerException)
		{
			Response = response;
			Request = request;
		}

		/// <summary>
		/// The answer that failed, or null when none came.
		/// </summary>
		public HttpResponseMessage Response { get; }

		public FedRequestMessage Request { get; }
	}

	/// <summary>
	/// A request that was cancelled by its session or ran out of time.
	/// </summary>
	public class OnlineRequestTimeout : OnlineRequestFailedException
	{
		public OnlineRequestTimeout(string message, HttpResponseMessage response, FedRequestMessage request, Exception innerException)
			: base(message, response, request, innerException)
		{
		}
	}

	/// <summary>
	/// A request given up because its caller cancelled it.
	/// </summary>
	public class OnlineRequestCanceledException : OperationCanceledException, IOnlineRequestException
	{
		public OnlineRequestCanceledException(string message, FedRequestMessage request, CancellationToken ct)
			: base(message, ct)
		{
			Request = request;
		}

		public HttpResponseMessage Response { get { return null; } }

		public FedRequestMessage Request { get; }
	}

	/// <summary>
	/// The service refuses this client's version (HTTP 426).
	/// </summary>
	public class UpgradeRequiredException : Exception, IOnlineRequestException
	{
		public UpgradeRequiredException(string message, HttpResponseMessage response, FedRequestMessage request)
			: base(message)
		{
			Response = response;
			Request = request;
		}

		public HttpResponseMessage Response { get; }

		public FedRequestMessage Request { get; }
	}

	internal static class OnlineExtensions
	{
		public static void ThrowIfCancellationRequested(this CancellationToken ct, FedRequestMessage request)
		{
			if (ct.IsCancellationRequested)
			{
				throw new OnlineRequestCanceledException(string.Format("[{0}]/{1} cancelled", request?.Service, request?.Path), request, ct);
			}
		}

		public static void EnsureSuccessStatusCode(this HttpResponseMessage response, FedRequestMessage request, string file, string member, int line)
		{
			if (response.IsSuccessStatusCode)
			{
				return;
			}
			string message = string.Format("[{0}] [{1}]/{2} answered {3} {4} (from {5})", request?.Session?.Credential, request?.Service, request?.Path, (int)response.StatusCode, response.ReasonPhrase, member);
			if (response.StatusCode == HttpStatusCode.UpgradeRequired)
			{
				throw new UpgradeRequiredException(message, response, request);
			}
			throw new OnlineRequestFailedException(message, response, request, null);
		}

		public static Task<string> GetMessage(this HttpResponseMessage response)
		{
			return response.Content.ReadAsStringAsync();
		}

		/// <summary>
		/// Sets the target's members from the JSON, as deserializing into it would.
		/// </summary>
		public static void Populate(this JToken token, object target)
		{
			using (var reader = token.CreateReader())
			{
				JsonSerializer.CreateDefault().Populate(reader, target);
			}
		}

		public static string ToCompactString(this JToken token)
		{
			return token.ToString(Formatting.None);
		}
	}
}
