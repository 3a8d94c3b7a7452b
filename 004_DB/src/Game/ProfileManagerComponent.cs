using System;
using System.Collections.Generic;
using DB;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Jeeves;
using JeevesFramework;

namespace Game
{
	/// <summary>
	/// Registers the component under this menu path; the second argument is false.
	/// </summary>
	[Component("Game Specific/Profile Manager", false)]
	public class ProfileManagerComponent : Component, IFastAccess
	{
		/// <summary>
		/// Which conflict popup is showing; PopUpDismissed always returns this to None.
		/// </summary>
		public enum ConflictPopupState
		{
			None,
			SaveConflict,
			LoadConflict
		}

		/// <summary>
		/// Reports the outcome of a save for one profile id.
		/// </summary>
		public delegate void OnSaveResult(string profileId, bool success);
		public delegate void SaveSlotDeletedCallback(int slot);

		//constants
		private const string LOCAL_PROFILE_PATH = "Profile/";
        private const string LOCAL_PROFILE_EXTENSION = ".profile";
        private const string LOCAL_PROFILE_INDEX_EXTENSION = ".pd";
        private const string NO_ICLOUD_LOGIN = "no_icloud_login";

        //components
        private OnlineConnectionManager m_onlineManager = null;
		private GCOnlineSystem m_onlineSystem = null;
		private AchievementComponent m_achievementComponent = null;

		//non serialized Data
		private bool m_onlineProfileLoaded = false;
		
		//data
		private BBRPlayerProfileData m_conflictedProfile;
		

		/// <summary>
		/// Holds both sides of a load conflict, the online copy and the device copy; Clear drops
		/// both references.
		/// </summary>
		private struct LoadConflictData
		{
			public BBRPlayerProfileData OnlineProfile;
			public BBRPlayerProfileData DeviceProfile;

			public void Clear()
			{
				OnlineProfile = null;
				DeviceProfile = null;
			}
		}

		/// <summary>
		/// Per-call save options; SavePlayerProfile replaces the whole struct on every call.
		/// </summary>
		private struct SavingParams
		{
			public bool WriteOnline;
			public bool SaveConflict;

			public SavingParams(bool writeOnline, bool saveConflict)
			{
				WriteOnline = writeOnline;
				SaveConflict = saveConflict;
			}

			/// <summary>
			/// Reset gives WriteOnline true and SaveConflict false, which is not the same as a
			/// parameterless new.
			/// </summary>
			public void Reset()
			{
				WriteOnline = true;
				SaveConflict = false;
			}
		}

		private class CommandLineArguments
		{
			public string Language;
		}

		private object m_saveToken = null;
        /// <summary>
        /// This auto-property keeps its own value and does not read or write m_isInActiveGameplay.
        /// </summary>
        public bool IsInActiveGameplay { private get; set; }
        public bool IsInMatch { get; private set; }

        private bool m_isSaveRequested = false;
        private bool m_isCurrentlySaving = false;

        private bool m_isInActiveGameplay = false;
        private bool m_isInMatch = false;
        private bool m_isConflictPopupActive = false;
        /// <summary>
        /// OnSuppressConflictPopUp and OnAllowConflictPopUp always set this together with
        /// m_isConflictSuppressed, so the two agree.
        /// </summary>
        public bool isConflictSuppressed { get; private set; }
        private bool m_isConflictSuppressed = false;
        private bool m_startScreenSkipRequired = false;

        private bool m_needToLoadAfterSlotDeleted = false;

        // True if a registered alert bridge requests to open the screen
        private bool m_isSaveManagerRequested = false;

        // True if a registered alert bridge requests to open the screen
        private bool m_isBBChooseModeRequested = false;

        private bool m_isLeaderboardsLoaded = false;
        private bool m_isLeaderboardsDataLoaded = false;
        public bool LeaderboardsDataLoaded { get { return m_isLeaderboardsDataLoaded; } }
        private bool isRateUsRequired = false;
        private bool isDatacollectionQueryRequired = false;

        // Hash value of our local profile the last time it was saved.
        // Used to determine if a save needs to be triggered.
        private uint m_lastLocalProfileSaveHash = 0;

        /// <summary>
        /// A parameterless new on a struct leaves both flags false, so WriteOnline starts false
        /// until a save sets it.
        /// </summary>
        private SavingParams m_savingParams = new SavingParams();
		private bool m_hasHadAuthenticationResult = false;
		private LoadConflictData m_loadConflictData = new LoadConflictData();


        private List<SavesDetails>  m_savesDetails   = null;
        private bool doReset = false;
        private ProfileManagerComponent.ConflictPopupState m_conflictState = ProfileManagerComponent.ConflictPopupState.None;

        /// <summary>
        /// The default value stands for no local player; DebugSwitchLocalPlayerId goes back to it
        /// on a null or empty id.
        /// </summary>
        private OnlineConnectionManager.OnlinePlayerInfo m_localPlayerInfo = default(OnlineConnectionManager.OnlinePlayerInfo);
        private bool m_hasPendingPlayerChange = false;
        /// <summary>
        /// Filled by AddProfile from the profile's id and display name.
        /// </summary>
        private OnlineConnectionManager.OnlinePlayerInfo m_pendingLocalPlayerInfo = default(OnlineConnectionManager.OnlinePlayerInfo);


        public bool IsRateUsRequired { set { isRateUsRequired = value; } }
        public bool IsDatacollectionQueryRequired { set { isDatacollectionQueryRequired = value; } }
        public ProfileManagerComponent.ConflictPopupState ConflictState { get { return m_conflictState; } }
        private PlayerSettingsEventHandler eventsHandler;
        public string LocalProfileFilePath { get; private set; }
        public string LocalProfileFilePathSlotIndex { get; private set; }

        public void DebugSwitchLocalPlayerId(string playerId, string playerName)
        {
            if (string.IsNullOrEmpty(playerId))
            {
                m_localPlayerInfo = default(OnlineConnectionManager.OnlinePlayerInfo);
            }
            else
            {
                OnlineConnectionManager.OnlinePlayerInfo onlinePlayerInfo = new OnlineConnectionManager.OnlinePlayerInfo(playerId, playerName);
                m_localPlayerInfo = onlinePlayerInfo;
            }
        }
        
        /// <summary>
        /// Reloads the slot list from the save config; OnStart does the same once.
        /// </summary>
        public void SetSaveDetails()
        {
            m_savesDetails  = DataCenter.Save.SavesConfig;
        }
        /// <summary>
        /// Save versions run from 21 up to the current 27.
        /// </summary>
        private const int MIN_SAVE_VERSION_TO_CHECK = 21;
        private const int CURRENT_VERSION = 27;
        /// <summary>
        /// Starts at int.MinValue, below both version constants.
        /// </summary>
        private int versionToCheck = int.MinValue;
        private int[] versionToCheckForSlot;
        /// <summary>
        /// Null until SetCurrentSlotIndex is called; no slot is assumed before that.
        /// </summary>
        private int? CurrentSlotIndex;

        public void SetCurrentSlotIndex(int value)
        {
            CurrentSlotIndex = value;
        }

        public bool IsLoggedIn { get; private set; }
		public bool UpdateRequired { get; private set; }

		public List<BBRPlayerProfileData> PlayerProfiles { get; private set; }

		[System.ComponentModel.Browsable(true)]
		public List<string> PlayerProfileIds { get; private set; }

		public bool HasProfilesLoaded { get; private set; }
		public string LocalPlayerId { get; private set; }
		public string LocalDisplayName { get; private set; }
		
		private OnlineConnectionManager OnlineManager => m_onlineManager;
		private GCOnlineSystem OnlineSystem => m_onlineSystem;

		/// <summary>
		/// Events for other systems to listen to to know when something important occurs.
		/// </summary>
		public event EventHandler<BBRPlayerProfileData> OnProfileLoaded;
		public event EventHandler<GoalsEventArgs> OnGoalPoinsEarned;
		public event EventHandler OnCurrenciesUpdated;

		/// <summary>
		/// Event call when all system have been started.
		/// </summary>
		public override void OnPostStart()
		{
		}
        /// <summary>
        /// Event call when component is started.
        /// </summary>
        public override void OnStart()
        {
            // The rate-us and data-collection queries are re-armed on every start; their setters
            // can clear them later.
            isRateUsRequired = true;
            isDatacollectionQueryRequired = true;
            m_isInActiveGameplay = false;
            // The lists are created here, so they are null before the component starts.
            PlayerProfiles = new List<BBRPlayerProfileData>();
            PlayerProfileIds = new List<string>();
			m_onlineProfileLoaded = false;
            m_savesDetails = DataCenter.Save.SavesConfig;
            
        }
        private void MainBridge_BBRoyaleLeaderboardsReport()
        {
        }
        private void AlertBridge_SetBBChooseModeRequested() 
        {
        }
        private void MainBridge_EventMilestoneReached(EventMilestoneType type)
        {

        }
        public void ClaimRisingStar(DB.Athlete.ID athleteId) 
        {
        }

        private void AlertBridge_OnLeaderboardsLoaded()
        {
            m_isLeaderboardsDataLoaded = true;
        }

        private void AlertBridge_ProfileResetRequested()
        {
            // Resets only the current slot and passes on whether generated profiles are enabled.
            DataCenter.Save.ResetCurrentSlotProfile(DataCenter.Save.IsGeneratedProfileEnabled());
        }

        private void AlertBridge_CareerResetRequested()
        {
            // Resets the career data of the current slot and leaves the profile reset to
            // AlertBridge_ProfileResetRequested.
            DataCenter.CareerSave.ResetCurrentSlot();
        }

        /// <summary>
        /// Event call when component is stopped.
        /// </summary>
        public override void OnStop()
        {
            this.eventsHandler = null;
        }

        private void AlertBridge_SavesDetailsRequested()
        {
            // If we registered us to the save details request but want to manage our own requests
            // then our alert bridge will be asked to ask for a save details although we don't want
            // to be the one requesting it.
            if (!m_isSaveManagerRequested)
                return;
        }

        /// <summary>
        /// Event call at each frame.
        /// </summary>
        public override void OnUpdate()
        {
            
        }

        /// <summary>
        /// Saves the passed Player Profile Data
        /// </summary>
        /// <param name="profileData">The profile to save.</param>
        /// <param name="resultCallback">Result callback</param>
        /// <param name="writeOnline">Whether write the profile to the cloud (for debug)</param>
        public void SavePlayerProfile(BBRPlayerProfileData profileData, OnSaveResult resultCallback = null, bool writeOnline = true, bool saveConflict = false)
		{
            // The options are stored before any write, so they reflect this call and not an
            // earlier one.
            m_savingParams = new SavingParams(writeOnline, saveConflict);

			//write for offline support too
			if(profileData != null)
			{
				// A null profile skips the device write, but SaveDataOnline below is still called
				// with it.
				SaveDataToDevice(profileData);
			}
            SaveDataOnline(profileData, resultCallback, saveConflict);
		}

		public void UpdateCareerAcheivements()
		{
		}

		public void UpdateLeaderboards()
		{
		}

		public void AddProfile(BBRPlayerProfileData playerProfile)
        {
            m_pendingLocalPlayerInfo = new OnlineConnectionManager.OnlinePlayerInfo(playerProfile.PlayerId, playerProfile.DisplayName); 

        }

		/// <summary>
		/// Removes the player profile indicated by the profile Id
		/// </summary>
		/// <param name="playerId">Profile identifier.</param>
		public void RemovePlayerProfile(string playerId)
		{
		}

		/// <summary>
		/// Resets the player profile slot to a fresh state, preserves the profile name
		/// </summary>
		public void ResetPlayerProfileSlot(bool keepFtueState, int startGeneration = 0)
		{
		}

		/// <summary>
		/// Performs a ResetPlayerProfileSlot operation but with a different start state
		/// </summary>
		public void ResetCareerOnSlot()
		{
		}

        /// <summary>
        /// Resets the local Player Profile to a fresh state (removing all other profiles in the process!), preserves the profile name
        /// </summary>
        public void ResetPlayerProfile(bool keepFtueState, int startGeneration = 0)
		{
            // The reset flag is set and the online-loaded flag cleared before
            // CheckForProfileChanges runs, so that call sees the reset state.
            doReset = true;
            m_onlineProfileLoaded = false;

            this.CheckForProfileChanges();
        }

		/// <summary>
		/// Soft client restart instead of restarting the app
		/// </summary>
		public void SoftRestart()
		{
		}

		/// <summary>
		/// Clears all player profile data related to remote users from the profiles list
		/// </summary>
		public void ClearForeignProfiles()
		{
		}

		/// <summary>
		/// Clears all profiles, except the one with the passed in or loaded player Id
		/// </summary>
		public void ClearPlayerProfiles(string keepProfile = null)
		{
		}

		/// <summary>
		/// Check profile for any changes. This is used to refresh the user interface so that whatever the player is seeing is up to date.
		/// </summary>
		public void CheckForProfileChanges()
		{
		}

        /// <summary>
        /// Writes a JSON profile to the device, encrypted; a null string is only logged.
        /// </summary>
        public void SaveJsonProfileToDevice(string jsonProfile, int index)
        {
            if (jsonProfile != null)
            {
                // If profile is invalid, we don't want to save it.
                if (DataCenter.Save.LoadedProfile.XP == 0)
                {
                    System.Diagnostics.Debug.WriteLine(jsonProfile);
                    return;
                }

                HashCalculator.Hash(jsonProfile);

                // Encrypted before writing, so the file never holds the plain JSON.
                EncryptionService es = new EncryptionService();
                // The target is the local file of the given slot index.
                string sPathForLocalFile = this.LocalProfileFilePath + index.ToString() + ProfileManagerComponent.LOCAL_PROFILE_EXTENSION;
                _ = FileUtils.WriteString(es.Encrypt(jsonProfile), sPathForLocalFile);
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("ERROR: No profile to save!");
            }
        }

		public void SaveDataToDevice(BBRPlayerProfileData profileData)
		{
		}

		public void OnMatchStarted()
		{
		}

		public void Give(KeyValuePair<GoalRewardTypes, int> reward)
		{
		}

		public void UpdateEventMilestones(List<EventMilestoneType> milestones)
		{
		}

		public void ClaimCustomizationItem(AthleteCustomizationElement item)
		{
		}

		public void StartNewGoalsMonth()
		{
		}

		/// <summary>
		/// Event call when component is created.
		/// </summary>
		protected override void OnCreate()
		{
        }
        private void OnMatchFinished(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
        }

        private void OnSuppressConflictPopUp(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Suppression only changes flags; it does not alter m_conflictState.
            this.m_isConflictSuppressed = true;
            this.isConflictSuppressed = true;
        }

        private void OnAllowConflictPopUp(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            this.m_isConflictSuppressed = false;
            this.isConflictSuppressed = false;
        }

		public void LoadLocalProfileFromOnline()
		{
		}

        /// <summary>
        /// Builds a fetch callback for one slot's online save.
        /// </summary>
        public void FetchProfileSave(int slotIndex)
        {
            // The online key is per slot, e.g. slot 2 gives "BBRoyale_save_2".
            string keyName = "BBRoyale_save_" + slotIndex;

            OnlineConnectionManager.OnlineEventCallback onlineProfileFetch = delegate(string resultJson)
            {
                // A null result means no data came back for this key, and the local file is left
                // untouched.
                if (resultJson == null)
                {
                    System.Diagnostics.Debug.WriteLine("Data Not Found!");
                    return;
                }

                // After fetching the Json file from the TEF, replicate it to the appropriate local save path
                EncryptionService es = new EncryptionService();
                // Slot 2 gives LocalProfileFilePath + "2" + ".profile".
                string sPathForLocalFile = this.LocalProfileFilePath + slotIndex.ToString() + ProfileManagerComponent.LOCAL_PROFILE_EXTENSION;

                // The fetched JSON goes through the same XP guard and encryption as any device
                // save.
                SaveJsonProfileToDevice(resultJson, slotIndex);

            };
        }

        private void SaveDataOnline(BBRPlayerProfileData profileData, OnSaveResult resultCallback, bool saveConflict = false)
        {

        }
        private void OnSavePointTriggered(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
        }

         private void OnProfileSaveConflict(string resultJson)
        {
            this.AlertProfileConflict();
        }

        private void AlertProfileConflict()
        {
            return;
        }

        private void PopUpDismissed()
        {
            this.m_conflictState = ProfileManagerComponent.ConflictPopupState.None;
        }

        private void OnProfileLoadConflictKeepFirst()
		{
		}

        private void OnProfileLoadConflictKeepSecond()
        {
        }

		private void OnProfileSaveConflictKeepFirst()
		{
		}
        private void OnProfileConflictSaveKeepSecond()
        {

        }

        private void SetNewProfile(BBRPlayerProfileData profile)
        {

        }
        private void OnCloudLoadSuccess(string resultJson)
        {
        }

        private void FinishProfileLoading(BBRPlayerProfileData localProfile, bool needsSave)
        {
        }

        private void TryLoadLeaderboards()
        {
        }

        private void OnRecurringLeaderboardScoreFailed(string resultJson)
        {
        }

        private void OnRecurringLeaderboardScore(string resultJson)
        {
        }

        private void OnCloudLoadFailure(string resultJson)
        {
        }

        /// <summary>
        /// Meant to be called on "Go To Main Menu" button
        /// </summary>
        public void GoToMainMenu()
        {
        }

        /// <summary>
        /// Sends the new and older customization items for the panel the main menu asked about,
        /// then has the menu refresh its notifications.
        /// </summary>
        public void UpdateCustomizationNotifications()
        {
            // Get the main scene bridge to pass off the notification request
            MainBridge mainSceneBridge = UserInterface.RequestBridge<MainBridge>(true);

            // Only the trail and board panels are handled; for any other panel no lists are sent,
            // but the refresh below still runs.
            if (mainSceneBridge.GetNotificationRequestedPanel() == AthleteCustomizationUIController.Trail_Background) // trail
            {
                // Received: items whose New bit is set in Flag, e.g. a Flag with that bit plus
                // others still counts.
                mainSceneBridge.TrailCardSetRecieved(new List<AthleteCustomizationElement>(DataCenter.Save.LoadedProfile.Trails).FindAll(x => (x.Flag & (int)AthleteCustomizationElement.Flags.New) != 0));
                // Generated: inventoried items that arrived before the last active profile
                // timestamp and that no athlete has mounted as a trail.
                mainSceneBridge.TrailCardSetGenerated(new List<AthleteCustomizationElement>(DataCenter.Save.LoadedProfile.Trails).FindAll(x => x.Inventoried && x.TimeInInventory < DataCenter.Save.LoadedProfile.LastActiveProfileTimestamp && !(AthleteCustomizationManager.Instance.Athletes.ConvertAll(xx => xx.TrailMountId).Contains(x.AssetKeyName))));
            }
            else if (mainSceneBridge.GetNotificationRequestedPanel() == AthleteCustomizationUIController.Board_Background) // Board
            {
                mainSceneBridge.BoardCardSetRecieved(new List<AthleteCustomizationElement>(DataCenter.Save.LoadedProfile.Boards).FindAll(x => (x.Flag & (int)AthleteCustomizationElement.Flags.New) != 0));
                // Same rule as for trails, matched against each athlete's BoardId.
                mainSceneBridge.BoardCardSetGenerated(new List<AthleteCustomizationElement>(DataCenter.Save.LoadedProfile.Boards).FindAll(x => x.Inventoried && x.TimeInInventory < DataCenter.Save.LoadedProfile.LastActiveProfileTimestamp && !(AthleteCustomizationManager.Instance.Athletes.ConvertAll(xx => xx.BoardId).Contains(x.AssetKeyName))));
            }

            // Runs even when the requested panel matched neither branch.
            mainSceneBridge.UpdateCustomizationNotifications();
        }

        /// <summary>
        /// Sends the same lists as UpdateCustomizationNotifications but does not ask the menu to
        /// refresh.
        /// </summary>
        public void GetCustomizationNotifications()
        {
            // Get the main scene bridge to pass off the notification request
            MainBridge mainSceneBridge = UserInterface.RequestBridge<MainBridge>(true);

            if (mainSceneBridge.GetNotificationRequestedPanel() == AthleteCustomizationUIController.Trail_Background) // trail
            {
                mainSceneBridge.TrailCardSetRecieved(new List<AthleteCustomizationElement>(DataCenter.Save.LoadedProfile.Trails).FindAll(x => (x.Flag & (int)AthleteCustomizationElement.Flags.New) != 0));
                mainSceneBridge.TrailCardSetGenerated(new List<AthleteCustomizationElement>(DataCenter.Save.LoadedProfile.Trails).FindAll(x => x.Inventoried && x.TimeInInventory < DataCenter.Save.LoadedProfile.LastActiveProfileTimestamp && !(AthleteCustomizationManager.Instance.Athletes.ConvertAll(xx => xx.TrailMountId).Contains(x.AssetKeyName))));
            }
            else if (mainSceneBridge.GetNotificationRequestedPanel() == AthleteCustomizationUIController.Board_Background) // Board
            {
                mainSceneBridge.BoardCardSetRecieved(new List<AthleteCustomizationElement>(DataCenter.Save.LoadedProfile.Boards).FindAll(x => (x.Flag & (int)AthleteCustomizationElement.Flags.New) != 0));
                mainSceneBridge.BoardCardSetGenerated(new List<AthleteCustomizationElement>(DataCenter.Save.LoadedProfile.Boards).FindAll(x => x.Inventoried && x.TimeInInventory < DataCenter.Save.LoadedProfile.LastActiveProfileTimestamp && !(AthleteCustomizationManager.Instance.Athletes.ConvertAll(xx => xx.BoardId).Contains(x.AssetKeyName))));
            }

        }

        public void GiveRisingStars(List<UserInterface.UnlockedCardData> items)
        {
        }

        public void ResetStarPoints()
        {
            // Changes only the loaded profile in memory; nothing here saves it.
            DataCenter.Save.LoadedProfile.StarPoints = 0;
        }

        public void ResetGoalPoints()
        {
            DataCenter.Save.LoadedProfile.GoalPoints = 0;
        }

        private void OnGameCenterAuthenticateResult(string resultJson)
        {
            // The flag is set before loading saves, so the result counts as received even if
            // loading stops early.
            m_hasHadAuthenticationResult = true;

         
            LoadSavesData();
        }

        private void OnICloudAuthenticateCompleted(string resultJson)
        {
            // The iCloud path marks authentication the same way as the Game Center path.
            m_hasHadAuthenticationResult = true;

            LoadSavesData();
        }

        private void LoadSavesData()
        {
        }

        private void ApplyAbandonedRankedMatchPenalty(BBRPlayerProfileData profile)
        {
        }

        // Profile slot deleting
        private event SaveSlotDeletedCallback OnSaveSlotDeletedCallback;

        public void DeleteSaveSlot(int slot, SaveSlotDeletedCallback ssdc)
        {
        }

        public void QueueLoadNewOneAfterSlotDeleted()
        {
            // Marks that a new profile must be loaded once a slot deletion finishes;
            // ClearLoadQueueAfterSlotDeleted undoes it.
            m_needToLoadAfterSlotDeleted = true;
        }

        public void ClearLoadQueueAfterSlotDeleted()
        {
            m_needToLoadAfterSlotDeleted = false;
        }
        /// <summary>
        /// No fast-access properties are mapped.
        /// </summary>
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
        };
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            switch (token)
            {
            default:
                {
                    // With no cases, every token ends here and throws.
                    throw new UnknownPropertyException();
                }
            }
        }
    }
}
