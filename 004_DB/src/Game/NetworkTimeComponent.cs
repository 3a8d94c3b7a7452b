/*
 * Keeps a server-synced clock for the game by pairing a received time with a stopwatch. OnStart
 * creates the stopwatch and attaches focus and app-state handlers, and OnStop detaches them.
 * OnProfileLoaded subscribes to the Statistician data-collection event, and each time that event
 * fires a time is requested from NetworkTimeManager.GetTimeFromEve. The callback stores the time
 * and restarts the stopwatch, so OnStart must run before any time arrives.
 */
using System.Net;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using UserInterface;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
	[KeepInHeadlessMode(false)]
	[Component("NetworkTimeComponent", false)]
	public partial class NetworkTimeComponent : Component
	{
		/// <summary>
		/// OnStart reads DataCollectionEnabled through the ProfileManager property, so this must be
		/// set before OnStart runs.
		/// </summary>
		[DependsOn(typeof(ProfileManagerComponent))]
		private ProfileManagerComponent m_profileManager;

		[DependsOn(typeof(OnlineConnectionManager))]
		private OnlineConnectionManager m_onlineManager;

		/// <summary>
		/// OnStart overwrites this with m_owner.GetComponent&lt;MainBridgeComponent&gt;().
		/// </summary>
		[LocateComponent(typeof(MainBridgeComponent), InitAsDefault = false)]
		private MainBridgeComponent m_mainBridgeComponent;

		[LocateComponent(typeof(AlertBridgeComponent))]
		private AlertBridgeComponent m_alertBridge;

		/// <summary>
		/// Restarted each time a time arrives, so its Elapsed counts from the moment
		/// m_serverDateTime was stored.
		/// </summary>
		private Stopwatch m_stopWatch;

		/// <summary>
		/// Holds the last time delivered by GetTimeFromEve and is meaningful only once m_timeSynced
		/// is true.
		/// </summary>
		private DateTime m_serverDateTime;

		private ManualResetEvent m_getEveRequestDone;

		/// <summary>
		/// Becomes true on the first time callback, and nothing here sets it back to false.
		/// </summary>
		private bool m_timeSynced;

		private bool m_dataCollectionEnabled;

		private bool m_timeSyncing;

		private readonly string m_requestUrl;

		private const int BUFFER_SIZE = 1024;

		private static ManualResetEvent getEveRequestDone;

		private string EveClientID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Config.EveClientId;
			}
		}

		private ProfileManagerComponent ProfileManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_profileManager;
			}
		}

		private AlertBridgeComponent AlertBridge
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_alertBridge;
			}
		}

		private OnlineConnectionManager OnlineManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_onlineManager;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddListeners()
		{
			// These subscriptions are made in OnStart and reversed with matching -= in
			// RemoveListeners, so the two lists must be kept in step for the handlers to be
			// detached after OnStop.
			FocusGainedEvent.Listener += FocusGained;
			FocusLostEvent.Listener += FocusLost;
			AppResumedEvent.Listener += AppResumed;
			AppMinimizedEvent.Listener += AppMinimized;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveListeners()
		{
			FocusGainedEvent.Listener -= FocusGained;
			FocusLostEvent.Listener -= FocusLost;
			AppResumedEvent.Listener -= AppResumed;
			AppMinimizedEvent.Listener -= AppMinimized;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnProfileLoaded()
		{
			ProcessProfileData();
			// Subscribing first and then checking the current state handles both a later toggle
			// and collection that is already on; each call to OnProfileLoaded adds another
			// subscription.
			Statistician.EnableDataCollectionEvent.Listener += OnEnableDataCollection;
			if (Statistician.DataCollectionEnabled)
			{
				OnEnableDataCollection(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnStart()
		{
			m_mainBridgeComponent = m_owner.GetComponent<MainBridgeComponent>();
			// This is only the starting value, and OnEnableDataCollection replaces it whenever the
			// event fires.
			m_dataCollectionEnabled = ProfileManager.DataCollectionEnabled;
			m_stopWatch = new Stopwatch();
			AddListeners();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnStop()
		{
			RemoveListeners();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnActivate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnDeactivate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnUpdate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FetchTimeIfNotAvailable()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnEnableDataCollection(bool enabled)
		{
			m_dataCollectionEnabled = enabled;
			// The request is made whether enabled is true or false.
			NetworkTimeManager.GetTimeFromEve(delegate(DateTime time, bool fromNetwork)
			{
				m_serverDateTime = time;
				// Restarting right after storing keeps the pair in step, so now can be taken as
				// stored time plus Elapsed, e.g. 12:00:00 stored and 5 s elapsed gives 12:00:05.
				m_stopWatch.Restart();
				m_timeSynced = true;
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FocusGained()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AppResumed()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FocusLost()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AppMinimized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private async void GetRespCallback(IAsyncResult asynchronousResult)
		{
			// AsyncState must be the RequestHandler given when the request began, otherwise this
			// cast throws InvalidCastException.
			RequestHandler reqHandler = (RequestHandler)asynchronousResult.AsyncState;
			// EndGetResponse finishes the request and rethrows any error it hit.
			HttpWebResponse httpWebResponse = (HttpWebResponse)reqHandler.webRequest.EndGetResponse(asynchronousResult);
			Stream responseStream = httpWebResponse.GetResponseStream();
			// A fresh buffer is made per response, and a single read fills at most BUFFER_SIZE
			// (1024) bytes of it.
			reqHandler.responseData = new byte[BUFFER_SIZE];
			reqHandler.responseString = "";
			await responseStream.ReadAsync(reqHandler.responseData, 0, BUFFER_SIZE);
		}
	}
}
