using System;
using System.Net.Http;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// Requests of the asset service: the files a client id publishes (anyone may read them) and
	/// the coupons a player redeems.
	/// </summary>
	public static class AssetsApi
	{
		private static string AssetPath(string clientId, string assetName)
		{
			return "assets/" + Uri.EscapeDataString(clientId) + "/" + Uri.EscapeDataString(assetName);
		}

		public static FedRequestMessage GetGetAssetRequest(string clientId, string assetName)
		{
			return new FedRequestMessage(OnlineService.Asset, AssetPath(clientId, assetName));
		}

		public static FedRequestMessage GetGetAssetRequest(Session session, string assetName)
		{
			return new FedRequestMessage(session, OnlineService.Asset, HttpMethod.Get, AssetPath(session.Federation.ClientId, assetName));
		}

		/// <summary>
		/// The asset's download address, as text.
		/// </summary>
		public static FedRequestMessage GetGetAssetUrlRequest(Session session, string assetName)
		{
			return new FedRequestMessage(session, OnlineService.Asset, HttpMethod.Get, AssetPath(session.Federation.ClientId, assetName) + "/url");
		}

		/// <summary>
		/// The names of the client id's assets, as a JSON array.
		/// </summary>
		public static FedRequestMessage GetGetAssetsRequest(string clientId)
		{
			return new FedRequestMessage(OnlineService.Asset, "assets/" + Uri.EscapeDataString(clientId));
		}

		/// <summary>
		/// The asset's metadata as a JSON object, or the one attribute's value.
		/// </summary>
		public static FedRequestMessage GetGetAssetMetadataRequest(Session session, string assetName, string attribute)
		{
			return new FedRequestMessage(session, OnlineService.Asset, HttpMethod.Get, AssetPath(session.Federation.ClientId, assetName) + "/metadata").With("attribute", attribute);
		}

		/// <summary>
		/// Redeems the coupon for the player, once; the answer is what it gives.
		/// </summary>
		public static FedRequestMessage GetRedeemCouponRequest(Session session, string couponCode)
		{
			return new FedRequestMessage(session, OnlineService.Asset, HttpMethod.Post, "coupons/" + Uri.EscapeDataString(session.Federation.ClientId) + "/" + Uri.EscapeDataString(couponCode) + "/redeem");
		}
	}

	/// <summary>
	/// Requests of the game portal: the game's own server calls, by name.
	/// </summary>
	public static class GamePortalApi
	{
		public static FedRequestMessage SendRequest(Session session, string request, string accessToken, RequestParameters parameters)
		{
			var message = new FedRequestMessage(OnlineService.GamePortal, request) { Method = HttpMethod.Post, Session = session };
			foreach (var parameter in parameters ?? new RequestParameters())
			{
				message.Parameters[parameter.Key] = parameter.Value;
			}
			message.Parameters["access_token"] = accessToken;
			return message;
		}
	}
}
