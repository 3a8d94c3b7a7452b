#if ENABLE_GLOFT

using System.Threading;
using System.Threading.Tasks;

namespace Ixtarex.OnlinePlatform
{
	public class GamePortalService: Service
	{
		public async Task<JsonResponse> SendRequest(string request, RequestParameters parameters, CancellationToken ct)
		{
			string accessToken = await Session.GetAccessToken(new[] { "auth" }, true, null, ct);
			
			using(FedRequestMessage fedRequest = GamePortalApi.SendRequest(Session, request, accessToken, parameters))
			{
				return await JsonRequest(fedRequest, ct);
			}
		}
	}
}

#endif
