#if ENABLE_GLOFT

using System.Threading;
using System.Threading.Tasks;

namespace Ixtarex.OnlinePlatform
{
	public class ProfanityService : Service
	{
		public async Task AddWord( string word, string language, bool isBadWord, CancellationToken ct )
		{
			using( FedRequestMessage request = ProfanityApi.AddWord( Session, word, language, isBadWord ) )
			{
				await Session.JsonRequest( request, ct );
			}
		}
		
		public async Task RemoveWord( string word, string language, CancellationToken ct )
		{
			using( FedRequestMessage request = ProfanityApi.RemoveWord( Session, word, language ) )
			{
				await Session.JsonRequest( request, ct );
			}
		}
		
		public async Task<Profanity> ShowWords( CancellationToken ct )
		{
			using( FedRequestMessage request = ProfanityApi.ShowWords( Session ) )
			{
				return new Profanity( ( await Session.JsonRequest( request, ct ) ).Token as Newtonsoft.Json.Linq.JObject );
			}
		}
		
		public async Task<FilteredMessage> FilterMessage( string language, string message, CancellationToken ct )
		{
			using( FedRequestMessage request = ProfanityApi.FilterMessage( Session, language, message ) )
			{
				Newtonsoft.Json.Linq.JObject token = ( await Session.JsonRequest( request, ct ) ) .Token as Newtonsoft.Json.Linq.JObject;
				if( ct.IsCancellationRequested ) return null;

				return new FilteredMessage(token, language, message);
			}
		}
	}
}

#endif
