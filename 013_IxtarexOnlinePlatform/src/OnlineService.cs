#if ENABLE_GLOFT

using System.Collections.Generic;

namespace Ixtarex.OnlinePlatform
{
	public struct OnlineService
	{
		private static readonly OnlineService environmentSwitcher = new OnlineService("eve");
		private static readonly OnlineService discovery = new OnlineService("pandora", false);
		private static readonly OnlineService gameportal = new OnlineService("game_portal", false);
		private static readonly OnlineService adsAgency = new OnlineService("ads_agency", false);
		private static readonly OnlineService marketing = new OnlineService("marketing_site", false);
		private static readonly OnlineService ecommerce = new OnlineService("ecomm_api_root", false);
		private static readonly OnlineService crmIap = new OnlineService("crm_iap", false);
		private static readonly OnlineService tracking = new OnlineService("etsv2", false);
		
		private static readonly OnlineService authentication = new OnlineService("auth");
		private static readonly OnlineService storage = new OnlineService("storage");
		private static readonly OnlineService leaderboard = new OnlineService("leaderboard");
		private static readonly OnlineService alert = new OnlineService("alert");
		private static readonly OnlineService configuration = new OnlineService("config");
		private static readonly OnlineService groupchat = new OnlineService("groupchat");
		private static readonly OnlineService lobby = new OnlineService("lobby");
		private static readonly OnlineService matchmaker = new OnlineService("matchmaker");
		private static readonly OnlineService message = new OnlineService("message");
		private static readonly OnlineService social = new OnlineService("social");
		private static readonly OnlineService asset = new OnlineService("asset");
		private static readonly OnlineService gameStats = new OnlineService("game_stats");

		public static List<OnlineService> FedServices = new List<OnlineService>
		{
			Authentication,
			Storage,
			Leaderboard,
			Alert,
			Configuration,
			GroupChat,
			Lobby,
			Matchmaker,
			Message,
			Social,
			Asset,
			GameStats
		};
		
		public static OnlineService EnvironmentSwitcher
		{
			get { return environmentSwitcher; }
		}
		
		public static OnlineService GamePortal
		{
			get { return gameportal; }
		}

		public static OnlineService AdsAgency
		{
			get { return adsAgency; }
		}
		
		public static OnlineService Marketing
		{
			get { return marketing; }
		}
		
		public static OnlineService Ecommerce
		{
			get { return ecommerce; }
		}
		
		public static OnlineService CrmIap
		{
			get { return crmIap; }
		}
		
		public static OnlineService Tracking
		{
			get { return tracking; }
		}

		public static OnlineService Discovery
		{
			get { return discovery; }
		}

		public static OnlineService Authentication
		{
			get { return authentication; }
		}

		public static OnlineService Storage
		{
			get { return storage; }
		}

		public static OnlineService Leaderboard
		{
			get { return leaderboard; }
		}

		public static OnlineService Alert
		{
			get { return alert; }
		}

		public static OnlineService Configuration
		{
			get { return configuration; }
		}

		public static OnlineService GroupChat
		{
			get { return groupchat; }
		}

		public static OnlineService Lobby
		{
			get { return lobby; }
		}

		public static OnlineService Matchmaker
		{
			get { return matchmaker; }
		}

		public static OnlineService Message
		{
			get { return message; }
		}

		public static OnlineService Social
		{
			get { return social; }
		}

		public static OnlineService Asset
		{
			get { return asset; }
		}

		public static OnlineService GameStats
		{
			get { return gameStats; }
		}

		private string service;
		
		internal bool IsFedService { get; private set; }
		
		private OnlineService(string service, bool fedService = true)
		{
			this.service = service;
			IsFedService = fedService;
		}

		public static implicit operator string(OnlineService service)
		{
			return service.service;
		}

		public static OnlineService FromName(string service)
		{
			return new OnlineService(service);
		}

		public override string ToString()
		{
			return service ?? "";
		}
	}
}

#endif
