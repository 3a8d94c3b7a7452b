/*
 * Fetches assets from the online platform over HTTP. Each method builds a request through
 * AssetsApi, sets the shared 40-second timeout, sends it through a Federation and reads the body
 * as bytes or text. The static GetJsonAsset needs no session because it builds its own Federation
 * from a client id and an environment switcher URL. The instance methods use the inherited Session
 * and Federation, and the instance GetJsonAsset builds on GetAsset by decoding its bytes as UTF-8
 * JSON. Every method checks the token again after the send, so a cancellation that arrives during
 * the call surfaces as OperationCanceledException rather than as a result.
 */
using Ixtarex.Util;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Ixtarex.OnlinePlatform
{
    public class AssetsService: Service
    {
        public async static Task<JToken> GetJsonAsset(string clientId, string EnvironmentSwitcherUrl, string assetName, CancellationToken ct)
        {
            using (var request = AssetsApi.GetGetAssetRequest(clientId, assetName))
            {
                // A fresh Federation is created on each call from the given client id and URL, so
                // this overload does not touch the inherited Session.
                var fed = new Federation(clientId, EnvironmentSwitcherUrl);
                request.Timeout = AssetRequestTimeoutMilliseconds;
                var response = await fed.SendRequest(request, ct);
                ct.ThrowIfCancellationRequested();
                var message = await response.GetMessage();
                ct.ThrowIfCancellationRequested();
                // JToken.Parse accepts any JSON value, whether object, array or scalar, unlike the
                // instance overload, which requires an object.
                return JToken.Parse(message);
            }
        }

        /// <summary>
        /// Fetches the whole asset with no range and requires the body to be a UTF-8 JSON object;
        /// JObject.Parse throws if the body is an array or a scalar.
        /// </summary>
        public async Task<JObject> GetJsonAsset(string assetName, CancellationToken ct)
        {
            var data = await this.Session.GetService<AssetsService>().GetAsset(assetName, null, ct);
            ct.ThrowIfCancellationRequested();
            var jsonStr = Encoding.UTF8.GetString(data, 0, data.Length);
            return JObject.Parse(jsonStr);
        }

        public async Task<byte[]> GetAsset(string assetName, RangeHeaderValue range = null, CancellationToken ct = default(CancellationToken))
        {
            using (var request = AssetsApi.GetGetAssetRequest(this.Session, assetName))
            {
                request.Timeout = AssetRequestTimeoutMilliseconds;
                // A null range leaves the Range header unset, so the full body is requested; a
                // range such as bytes=0-1023 asks for only the first 1024 bytes.
                request.Headers.Range = range;
                var response = await this.Federation.SendRequest(request, ct);
                ct.ThrowIfCancellationRequested();
                return await response.Content.ReadAsByteArrayAsync();
            }
        }
        /// <summary>
        /// A conditional fetch that returns the body together with the ETag tag reported by the
        /// response, so a caller can pass that tag back on its next call.
        /// </summary>
        public async Task<(byte[],string)> GetAssetEtag(string assetName, EntityTagHeaderValue etag, RangeHeaderValue range = null, CancellationToken ct = default(CancellationToken))
        {
            using (var request = AssetsApi.GetGetAssetRequest(this.Session, assetName))
            {
                request.Timeout = AssetRequestTimeoutMilliseconds;
                request.Headers.Range = range;
                // If-None-Match is sent only when a previous tag is known, which lets the server
                // report that the asset has not changed.
                if (etag != null)
                    request.Headers.IfNoneMatch.Add(etag);
                var response = await this.Federation.SendRequest(request, ct);
                ct.ThrowIfCancellationRequested();
                return (await response.Content.ReadAsByteArrayAsync(), response.Headers.ETag.Tag);
            }
        }
        public async Task<string> GetAssetUrl(string assetName, CancellationToken ct)
        {
            using (var request = AssetsApi.GetGetAssetUrlRequest(this.Session, assetName))
            {
                request.Timeout = AssetRequestTimeoutMilliseconds;
                var response = await this.Federation.SendRequest(request, ct);
                ct.ThrowIfCancellationRequested();
                var data = await response.Content.ReadAsByteArrayAsync();
                // The response body is itself the URL text, decoded as UTF-8.
                return Encoding.UTF8.GetString(data);
            }
        }

        /// <summary>
        /// Lists assets by client id rather than by the session, although the request is still sent
        /// through the inherited Federation.
        /// </summary>
        public async Task<string> GetAssets(string clientId, CancellationToken ct = default(CancellationToken))
        {
            using (var request = AssetsApi.GetGetAssetsRequest(clientId))
            {
                request.Timeout = AssetRequestTimeoutMilliseconds;
                var response = await this.Federation.SendRequest(request, ct);
                ct.ThrowIfCancellationRequested();
                return await response.Content.ReadAsStringAsync();
            }
        }

        public async Task<string> GetAssetMetadata(string assetName, string attribute = null, CancellationToken ct = default(CancellationToken))
        {
            // A null attribute is passed on unchanged to the request builder.
            using (var request = AssetsApi.GetGetAssetMetadataRequest(this.Session, assetName, attribute))
            {
                request.Timeout = AssetRequestTimeoutMilliseconds;
                var response = await this.Federation.SendRequest(request, ct);
                ct.ThrowIfCancellationRequested();
                return await response.Content.ReadAsStringAsync();
            }
        }

        public async Task<byte[]> RedeemCoupon(string couponCode, CancellationToken ct)
        {
            using (var request = AssetsApi.GetRedeemCouponRequest(this.Session, couponCode))
            {
                request.Timeout = AssetRequestTimeoutMilliseconds;
                var response = await this.Federation.SendRequest(request, ct);
                ct.ThrowIfCancellationRequested();
                return await response.Content.ReadAsByteArrayAsync();
            }
        }

        /// <summary>
        /// 40000 ms, that is 40 seconds, applied to every request in this class.
        /// </summary>
        private const int AssetRequestTimeoutMilliseconds = 40000;
    }
}
