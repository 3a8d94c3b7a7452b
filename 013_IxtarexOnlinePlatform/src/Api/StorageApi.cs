using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Ixtarex.OnlinePlatform.Api
{
	/// <summary>
	/// Requests of the storage service: a player's profile (one JSON document whose parts are named
	/// by dotted selectors), the visibility of its parts to other players, and named binary data.
	/// </summary>
	public static class StorageApi
	{
		public enum Visibility
		{
			Private,
			Public,
		}

		public enum Operation
		{
			/// <summary>The value replaces what the selector holds.</summary>
			Set,
			/// <summary>The value's keys are written into the object the selector holds; other keys stay.</summary>
			Merge,
		}

		private static string ProfilePath(Credential credential)
		{
			return "profiles/" + credential.ToUrlEncodedString() + "/myprofile";
		}

		public static FedRequestMessage GetProfileFieldRequest(Session session, Credential credential, string scope, string selector)
		{
			return new FedRequestMessage(session, OnlineService.Storage, HttpMethod.Get, ProfilePath(credential), scope).With("selector", selector);
		}

		/// <summary>
		/// Writes value, JSON text, at the selector. With an etag the write only happens while the
		/// profile is unchanged since; with returnProfile the answer holds the value written.
		/// </summary>
		public static FedRequestMessage SetProfileRequest(Session session, Credential credential, string scope, string value, string selector,
			Visibility? visibility, Operation operation, EntityTagHeaderValue etag, bool returnProfile)
		{
			var request = new FedRequestMessage(session, OnlineService.Storage, HttpMethod.Post, ProfilePath(credential), scope)
				.With("selector", selector).With("visibility", visibility).With("operation", operation).With("return_profile", returnProfile ? (object)true : null)
				.WithBody(value ?? "null");
			if (etag != null)
			{
				request.Headers.IfMatch.Add(etag);
			}
			return request;
		}

		/// <summary>
		/// The profiles of several players, comma separated, reduced to the comma separated fields.
		/// </summary>
		public static FedRequestMessage GetBatchProfiles(Session session, string credentials, string includeFields)
		{
			return new FedRequestMessage(session, OnlineService.Storage, HttpMethod.Get, "profiles", "storage_ro").With("credentials", credentials).With("include_fields", includeFields);
		}

		public static FedRequestMessage PostDeleteProfileRequest(Session session, Credential credential, string scope)
		{
			return new FedRequestMessage(session, OnlineService.Storage, HttpMethod.Post, ProfilePath(credential) + "/delete", scope);
		}

		public static FedRequestMessage GetDataRequest(Session session, Credential credential, string scope, string key)
		{
			return new FedRequestMessage(session, OnlineService.Storage, HttpMethod.Get, "data/" + credential.ToUrlEncodedString() + "/" + Uri.EscapeDataString(key), scope);
		}

		public static FedRequestMessage PutDataRequest(Session session, Credential credential, string scope, string key, string data, Visibility? visibility)
		{
			return new FedRequestMessage(session, OnlineService.Storage, HttpMethod.Put, "data/" + credential.ToUrlEncodedString() + "/" + Uri.EscapeDataString(key), scope)
				.With("visibility", visibility).WithBody(data);
		}

		/// <summary>
		/// Other players whose profile holds a value at the selector name, each reduced to the comma
		/// separated fields, from offset on.
		/// </summary>
		public static FedRequestMessage GetMatchesRequest(Session session, string name, int limit, string includeFields, int? offset)
		{
			return new FedRequestMessage(session, OnlineService.Storage, HttpMethod.Get, "matches/" + Uri.EscapeDataString(name), "storage_ro")
				.With("limit", limit).With("include_fields", includeFields).With("offset", offset);
		}

		public static FedRequestMessage SetVisibilityObject(Session session, string selector, Visibility visibility)
		{
			return new FedRequestMessage(session, OnlineService.Storage, HttpMethod.Post, "visibility", "storage").With("selector", selector).With("visibility", visibility);
		}

		public static FedRequestMessage GetVisibilityObject(Session session)
		{
			return new FedRequestMessage(session, OnlineService.Storage, HttpMethod.Get, "visibility", "storage_ro");
		}
	}
}
