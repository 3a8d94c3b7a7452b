using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// A request to one federation service: the service, the path under its address and the
	/// parameters, sent in the query. The address is located when the request is sent. A path that
	/// is a whole URL, such as a chat room's command URL, is used as it is. With a Session and a
	/// Scope, the session's access token for that scope is added as "access_token".
	/// </summary>
	public class FedRequestMessage : HttpRequestMessage
	{
		public FedRequestMessage(OnlineService service, string path, string datacenterName = null, string clientId = null)
			// HttpClient wants an absolute address before any handler runs; FedRequestHandler sets
			// the real one.
			: base(HttpMethod.Get, new Uri("fed:" + service))
		{
			Service = service;
			Path = path;
			DatacenterName = datacenterName;
			ClientId = clientId;
		}

		internal FedRequestMessage(Session session, OnlineService service, HttpMethod method, string path, string scope = null)
			: this(service, path)
		{
			Session = session;
			Method = method;
			Scope = scope ?? service;
		}

		public OnlineService Service { get; }

		public string Path { get; }

		public string DatacenterName { get; }

		public string ClientId { get; }

		public Session Session { get; set; }

		/// <summary>
		/// The scopes, separated by spaces, of the access token that the request carries.
		/// </summary>
		public string Scope { get; set; }

		public RequestParameters Parameters { get; private set; } = new RequestParameters();

		/// <summary>
		/// Milliseconds the request may take: 0 takes the federation's default, a negative value
		/// never times out.
		/// </summary>
		public long Timeout { get; set; }

		internal bool HasAbsolutePath
		{
			get { return Uri.IsWellFormedUriString(Path, UriKind.Absolute); }
		}

		/// <summary>
		/// Adds the parameter when it has a value.
		/// </summary>
		internal FedRequestMessage With(string name, object value)
		{
			if (value != null)
			{
				Parameters[name] = value;
			}
			return this;
		}

		/// <summary>
		/// Sends the value as the body: a string as it is, anything else as JSON.
		/// </summary>
		internal FedRequestMessage WithBody(object value)
		{
			Content = new StringContent(value as string ?? JsonConvert.SerializeObject(value), Encoding.UTF8, "application/json");
			return this;
		}

		/// <summary>
		/// A new message for the same call, sharing the parameters, for sending again.
		/// </summary>
		internal FedRequestMessage Copy()
		{
			var copy = new FedRequestMessage(Service, Path, DatacenterName, ClientId)
			{
				Method = Method,
				Session = Session,
				Scope = Scope,
				Parameters = Parameters,
				Timeout = Timeout,
				Content = Content,
			};
			foreach (var header in Headers)
			{
				copy.Headers.TryAddWithoutValidation(header.Key, header.Value);
			}
			return copy;
		}
	}

	/// <summary>
	/// Request parameters by name; ToString gives them as a URL query, leaving out those without a
	/// value.
	/// </summary>
	public class RequestParameters : Dictionary<string, object>
	{
		public override string ToString()
		{
			return string.Join("&", this.Where(p => p.Value != null).Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(Format(p.Value))));
		}

		private static string Format(object value)
		{
			switch (value)
			{
				case bool b:
					return b ? "true" : "false";
				case DateTime d:
					return d.ToUniversalTime().ToString("o");
				case IFormattable f:
					return f.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
				case string s:
					return s;
				case Credential c:
					return c.FormattedCredential;
				default:
					var token = Newtonsoft.Json.Linq.JToken.FromObject(value);
					return token is Newtonsoft.Json.Linq.JValue single ? Convert.ToString(single.Value, System.Globalization.CultureInfo.InvariantCulture) : token.ToString(Formatting.None);
			}
		}
	}
}
