using Ixtarex.Aspects;
using Ixtarex.Engine;
using UserInterface;
using DB;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Game
{
    [KeepInHeadlessMode]
	[Component("EventComponent")]
	public partial class EventManagerComponent : Component, IFastAccess
	{
        public event EventHandler OnEventComponentInitialized;
		public event EventHandler OnNewEventStarted;

        /// <summary>
        /// Gets the component NetworkTime that handles server time
        /// </summary>
		public NetworkTimeComponent NetworkTime { get; }

        /// <summary>
        /// Returns if the component is initialized with all data
        /// </summary>
		public bool IsInitialized { get; }
        /// <summary>
        /// Wheter or not teh event component has an event running
        /// </summary>
		public bool HasActiveEvent { get; }

        private ProfileManagerComponent m_profileManager;

        private OnlineConnectionManager m_onlineManager;

        private MainBridgeComponent m_mainBridgeComponent;

        private AlertBridgeComponent m_alertBridge;

        private string eventFileName;

        private string royalEventFileName;

        private string royalMatchmakingFileName;

        private string royalSettingsFileName;

        private bool isInitialized;

        protected global::DB.Database database;

        private List<SuperAthleteEventData> m_eventsData;

        private SuperAthleteEventData activeEvent;

        private bool m_eventDataLoaded;

        private RoyalEventData m_royalData;

        public bool m_royalEventDataLoaded;

        private string m_currentPlayerID;

        private int m_currentSlot;

        private bool m_triedToLoadEvent;

        private bool m_triedToLoadRoyalEvent;

        private NetworkTimeComponent m_networkTime;

        public override void OnUpdate()
        {
        }

        public override void OnStart()
        {
        }

        /// <summary>
        /// Finds the connection manager among the world's components on first use and caches it. A null
        /// result is not cached, so the lookup runs again on the next access.
        /// </summary>
        private OnlineConnectionManager OnlineManager {
            get
            {
                if(m_onlineManager == null)
                {
                    m_onlineManager = World.GetGlobalComponent<OnlineConnectionManager>();
                }
                return m_onlineManager;
            }
        }

        /// <summary>
        /// Same lazy lookup as OnlineManager, for the profile manager. A null result is looked
        /// up again on the next access.
        /// </summary>
        private ProfileManagerComponent ProfileManager
        {
            get
            {
                if (m_profileManager == null)
                {
                    m_profileManager = World.GetGlobalComponent<ProfileManagerComponent>();
                }
                return m_profileManager;
            }
        }

        /// <summary>
        /// Same lazy lookup for the alert bridge. Callers get null for as long as the scene has no
        /// such component.
        /// </summary>
        private AlertBridgeComponent AlertBridge
        {
            get
            {
                if(m_alertBridge == null)
                {
                    m_alertBridge = World.GetGlobalComponent<AlertBridgeComponent>();
                }
                return m_alertBridge;
            }
        }

        private void LoadRoyalSettings()
        {
        }

        private void LoadEventsList(BBRPlayerProfileData prof)
        {
        }

        private void CheckReload(BBRPlayerProfileData prof)
        {
        }

		public void OnProfileLoaded()
        {
        }

		/// <summary>
		/// Handler form taking sender and profile. It is a separate entry point from the public
		/// parameterless OnProfileLoaded.
		/// </summary>
		private void OnProfileLoaded(object sender, BBRPlayerProfileData prof)
        {
        }

		public override void OnStop()
        {
        }

		private void OnRoyalEventDataLoadFailed(string resultJson)
        {
        }

		private void OnEventDataLoadFailed(string resultJson)
        {
        }

		private void OnRoyalEventDataLoaded(string resultJson)
        {
        }

		private void OnEventDataLoaded(string resultJson)
        {
        }

        private void Data_EventStatusChanged()
        {
        }

		private void Data_RoyalEventStatusChanged()
        {
        }

        private void SyncTime()
        {
        }

        public void SyncRoyalTime()
        {
        }

        private void SetActiveEvent()
        {
        }

		private void UpdateProfileEventData()
        {
        }

        private void SetDatabase(global::DB.Database database)
        {
        }

		private void AddListeners()
        {
        }

        private void OnEnableDataCollection(bool enable)
        {
        }

        private void AlertBridge_OnOnlineStatusUpdated()
        {
        }

        private void ProfileManager_OnCurrenciesUpdated(object sender, System.EventArgs e)
        {
        }

        private void RemoveListeners()
        {
        }

        private void OnDatabaseReload(object sender, System.EventArgs e)
        {
        }
    }
}
