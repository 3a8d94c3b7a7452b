#if ENABLE_GLOFT

using System.Threading;
using System.Threading.Tasks;

namespace Ixtarex.OnlinePlatform
{
	public abstract class Service
	{
		public Session Session { get; internal set; }

		protected Federation Federation
		{
			get { return Session.Federation; }
		}

		protected CancellationToken CancellationToken
		{
			get { return Session.CancellationToken; }
		}
		
		protected Task<JsonResponse> JsonRequest( FedRequestMessage request, CancellationToken ct )
		{
			return Session.JsonRequest( request, ct );
		}
	}
}

#endif
