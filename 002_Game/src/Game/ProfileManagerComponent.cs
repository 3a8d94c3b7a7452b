/*
 * Loads each player's stored profile into a game object kept under a "Profiles" child of the meta
 * game, named by the credential string. LoadPlayerProfile returns an existing object when one is
 * found; otherwise it loads through a per-credential SharedTask, reads the game profile section
 * and several other sections, then hands off to LoadProfile. LoadProfile runs the template through
 * ValidateProfileVersion, creates or updates the object, binds the session and sections, and on
 * the server handles login counting and saving before finishing creation. The IFastAccess members
 * read and write fields by integer token, passing deeper levels to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.Templates;
using Ixtarex.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Game {
	/*****************************************************************************/
	/** The ProfileManagerComponent, loads and keeps the player profiles */
	[Component("Game Specific/MetaGame/Profile Manager", false)]
	public partial class ProfileManagerComponent : ProfileManagerComponentBase, IFastAccess {
		/***************************************************************************/
		/***************************************************************************/
		#region Const & StaticMethods

		const int LaunchVersion = 0;

	    /// <summary>
	    /// Reads the template from the given file on every call; ValidateProfileVersion uses it to
	    /// replace a profile that has no Version value.
	    /// </summary>
	    public static TObject LoadDefaultProfile(Credential fedId, string file = "DefaultProfile.tx") {
	        return TObject.FromFile(file);
	    }

	    public int ProfileVersion { get; set; }

	    public event EventHandler<PlayerProfileComponent> OnLoginsPerDayIncreased;
	    #endregion
		/***************************************************************************/
		/***************************************************************************/
		#region Fields

		GameObject                managerRoot;
		/// <summary>
		/// Countdown used by OnUpdate so its one-time block runs on the second update: 2 becomes 1,
		/// then 0 triggers the block, which sets -1 so neither the decrement nor the block runs
		/// again.
		/// </summary>
		int                       isFirstUpdate       = 2;
	    /// <summary>
	    /// One SharedTask per credential, created on the first load request for that credential, so
	    /// later requests for the same credential go through the same instance.
	    /// </summary>
	    Dictionary<Credential, SharedTask<GameObject>> loadPlayerProfiles = new Dictionary<Credential, SharedTask<GameObject>>();
		#endregion
		/***************************************************************************/
		/***************************************************************************/
		#region Fast Access
		static Dictionary<FastTokenKey, int> __FastAccessMap;

		
		/// <summary>
		/// Level 0 writes this class's members; any higher level goes to the base class with the
		/// level reduced by one. Token 7 is ManagerRoot, which has no setter, so the write is
		/// ignored; unknown tokens throw.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value) {
			if (level != 0) { base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value); return; }
			var container = this;
			switch (token) {
				case 7: /*(ManagerRoot)*/ return;
				case 1: /*(OnLoginsPerDayIncreased)*/ container.OnLoginsPerDayIncreased = (System.EventHandler<PlayerProfileComponent>)value; return;
				case 2: /*(LoadProfileRequestedEvent)*/ container.LoadProfileRequestedEvent = (System.EventHandler<LoadProfileRequestedEventArgs>)value; return;
				case 3: /*(isFirstUpdate)*/ container.isFirstUpdate = (int)value; return;
				case 4: /*(loadPlayerProfiles)*/ container.loadPlayerProfiles = (System.Collections.Generic.Dictionary<Ixtarex.OnlinePlatform.Credential, Ixtarex.Util.SharedTask<Ixtarex.Engine.GameObject>>)value; return;
				case 5: /*(managerRoot)*/ container.managerRoot = (GameObject)value; return;
				case 6: /*(ProfileVersion)*/ base.ProfileVersion = (int)value; return;
			}
			throw new FastAccessException(token);
		}
		
		/// <summary>
		/// Mirrors SetFastValue: level 0 reads from this class, higher levels are passed down to
		/// the base with the level reduced by one, and unknown tokens throw.
		/// </summary>
		object IFastAccess.GetFastValue(int token, int level) {
			if (level != 0) return base.__n7e112281d370f3d69a0cd4d1(token, level - 1);
			var container = this;
			switch (token) {
				case 1: /*(OnLoginsPerDayIncreased)*/ return container.OnLoginsPerDayIncreased;
				case 2: /*(LoadProfileRequestedEvent)*/ return container.LoadProfileRequestedEvent;
				case 3: /*(isFirstUpdate)*/ return container.isFirstUpdate;
				case 4: /*(loadPlayerProfiles)*/ return container.loadPlayerProfiles;
				case 5: /*(managerRoot)*/ return container.managerRoot;
				case 6: /*(ProfileVersion)*/ return base.ProfileVersion;
				case 7: /*(ManagerRoot)*/ return container.ManagerRoot;
			}
			throw new FastAccessException(token);
		}
		
		/// <summary>
		/// Synchronized on the type so two threads cannot both build the shared map at once.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected static int __FastAccessClientVar(FastTokenKey fastTokenKey, int level) {
			if (__FastAccessMap == null) __FastAccessMap = new Dictionary<FastTokenKey, int>(7) {
				{ new FastTokenKey("[Game.dll]Game.ProfileManagerComponent", "OnLoginsPerDayIncreased"), 1},
				{ new FastTokenKey("[Game.dll]Game.ProfileManagerComponent", "LoadProfileRequestedEvent"), 2},
				{ new FastTokenKey("[Game.dll]Game.ProfileManagerComponent", "isFirstUpdate"), 3},
				{ new FastTokenKey("[Game.dll]Game.ProfileManagerComponent", "loadPlayerProfiles"), 4},
				{ new FastTokenKey("[Game.dll]Game.ProfileManagerComponent", "managerRoot"), 5},
				{ new FastTokenKey("[Game.dll]Game.ProfileManagerComponent", "ProfileVersion"), 6},
				{ new FastTokenKey("[Game.dll]Game.ProfileManagerComponent", "ManagerRoot"), 7},
			};
			// A key found here yields its token in the low bits and the level from bit 24 up, e.g.
			// ProfileVersion at level 1 gives 6 | (1 << 24) = 16777222; keys not found are looked
			// up in the base with level + 1, matching the minus-one step in Get/SetFastValue.
			return __FastAccessMap.TryGetValue(fastTokenKey, out var token)
				? token | (level << 24)
				: ProfileManagerComponentBase.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1)
			;
		}
		#endregion
		/***************************************************************************/
		/***************************************************************************/
		#region Methods

		/// <summary>
		/// Update
		/// </summary>
		public override void OnUpdate() {
			
			// Stops decrementing at 0, and the -1 set below keeps this from running again.
			if (this.isFirstUpdate>0 ) {
				this.isFirstUpdate--;
			}
			if (this.isFirstUpdate==0) {

				// ClientComponent only exists on the client, so this test is made to make sure it's really a client!
				if (World.GetClient().Enabled && World.GetClient().CurrentClientMode == ClientComponent.ClientMode.Connected) {
					var authentication = World.GetAuthentication();
	                
					var profileServerMatchMaker = World.GetProfileComponent();

				}
				this.isFirstUpdate=-1;
			}
			
			base.OnUpdate();
		}
		#endregion

	    #region Public


	    public event EventHandler<LoadProfileRequestedEventArgs> LoadProfileRequestedEvent;

	    /// <summary>
        /// NOTE: It is important that the result of this method is of type Task&lt;...&gt;, because
        /// otherwise all local variable references are dropped and hard to debug
        /// </summary>
        public async Task<GameObject>
            LoadPlayerProfile(Session session, CancellationToken ct) {
            // Raised on every call, before the cache check, so even requests answered by an
            // existing object fire it.
            LoadProfileRequestedEvent?.Invoke(this, new LoadProfileRequestedEventArgs(session.FedId));

            //first check for existing object to avoid double loading
            var playerProfile = GetUserGameObject(session.FedId);
            // An already loaded profile object is returned directly without touching the shared
            // task.
            if (playerProfile != null) {
                return playerProfile;
            }

            if (!loadPlayerProfiles.ContainsKey(session.FedId)) {
                loadPlayerProfiles[session.FedId] = new SharedTask<GameObject>();
            }

            // The lambda does the whole load: sections first, then LoadProfile builds the game
            // object.
            return await loadPlayerProfiles[session.FedId].RunTask(async () => {
                session.GetService<StorageService>().GetProfile(); //ensure the sections are updatesdd STACK-112219

                var profile = session.GetService<StorageService>().GetProfile();

                //first load the game profile object
                var gameProfile = await profile.GetGameProfile<GameProfileSection>(ct);
                // Cancellation is reported by returning null rather than throwing, so callers must
                // handle a null object.
                if (ct.IsCancellationRequested) {
                    return null;
                }

                //then load the matchers section/extension
                var sections = new List<ProfileSection> {
                    profile.GetProfileSection<MatchersSection>("matcher"),
                    profile.GetProfileSection<SnapshotSection>("snapshot"),
                    profile.GetProfileSection<StandardProfile>("standard"),
                    profile.GetProfileSection<IapStoreComponent.InventorySection>("inventory"),
                    profile.GetProfileSection<AdsComponent.AdsInventorySection>("adsInventory"),
                 
                };
                // All listed sections are loaded together before the matcher section is fetched
                // again through the async overload below.
                await ProfileSection.LoadSections(sections, ct);
                if (ct.IsCancellationRequested) {
                    return null;
                }

				var matchersProfile = await profile.GetProfileSection<MatchersSection>("matcher", ct);
                if (ct.IsCancellationRequested) {
                    return null;
                }

                // The game profile section supplies the template that LoadProfile validates and
                // applies.
                return await LoadProfile(session.FedId, session, gameProfile.GetTemplate(), gameProfile, matchersProfile, ct);
            });
        }


        public GameObject GetProfileGameObject(Credential credential) {
	         return GetUserGameObject(credential);
	    }

        public PlayerProfileComponent GetPlayerProfile() {
            return GetPlayerProfile(Credential.Me);
        }

        public PlayerProfileComponent GetPlayerProfile(Credential credential) {
            // Null when no object exists for the credential or it has no PlayerProfileComponent.
            return GetProfileGameObject(credential)?.GetComponent<PlayerProfileComponent>();
        }
        #endregion

        #region Protected

        /// <summary>
        /// Looks up or creates the "Profiles" container once and caches it; the child-added and
        /// child-removed handlers are subscribed only at that moment, so a value placed in
        /// managerRoot by SetFastValue gets no subscription.
        /// </summary>
        protected override GameObject ManagerRoot {
	        get {
				if (managerRoot == null) {
				    managerRoot = World.GetMetaGame().GetChildByName("Profiles", false);
	                if (managerRoot == null) {
	                    managerRoot = World.GetMetaGame().AddGameObject(null, "Profiles");
	                    managerRoot.AnyChildGameObjectAdded   += OnProfileListAdded;
	                    managerRoot.AnyChildGameObjectRemoved += OnProfileListRemoved;
	                }
	                else {
	                    managerRoot.AnyChildGameObjectAdded   += OnProfileListAdded;
	                    managerRoot.AnyChildGameObjectRemoved += OnProfileListRemoved;
	                }
	            }

	            return managerRoot;
	        }
	    }

	    /// <summary>
	    /// Fixes up a stored profile template in place and reports whether it was kept. The player
	    /// node is the entry whose DeclaredType equals the given type's name. A missing Version
	    /// swaps in the default profile and sets valid to false; otherwise Version and GameVersion
	    /// are stamped with current values and valid is true.
	    /// </summary>
	    protected TObject ValidateProfileVersion(TObject template, out bool valid, out bool resetAntiCheat, Credential fedId, Type gamePlayerProfileType) {
	        resetAntiCheat = false;
	        var playerNode = template?.FirstOrDefault(x => x.DeclaredType != null && x.DeclaredType == gamePlayerProfileType.Name);

	        // A missing node or value gives -1, which marks the profile for replacement below.
	        var version = playerNode?.Node("Version")?.GetValue(-1) ?? -1;
	        var clientVersion = (GameVersion) (playerNode?.Node("GameVersion")?.GetValue(string.Empty)??string.Empty);
	        var serverVersion = (GameVersion)GameApplication.Instance.Version;

	        var updateProfileTutorial = false;

            //do a specific thing depending on profile version
	        if (version < 0) {
	            updateProfileTutorial = true;
	        }

	        // Comparison uses only the feature part of the versions: an older client sets
	        // resetAntiCheat, a newer one throws when a player node exists.
	        if (clientVersion.FeaturesCompareTo(serverVersion) < 0) {
	            resetAntiCheat = true;
	        }
	        else if (clientVersion.FeaturesCompareTo(serverVersion) > 0 && playerNode != null) {
	            throw new ClientGameVersionIsGreaterThanServerGameVersionException(string.Format("Client Version ({0}) > Server Version ({1})", clientVersion, serverVersion), clientVersion, serverVersion);
	        }

	        var tutorialSection = playerNode?.Node("FTUESequences")?.Node("'2'")?.GetValue(-1) ?? -1;
	        // Tutorial sequence '2' at step 5 is moved to 6, and the check below then sees 6.
	        if (tutorialSection == 5) {
	            playerNode?.Node("FTUESequences")?.Node("'2'")?.SetValue(6);
	        }

	        var tutorialSection2 = playerNode?.Node("FTUESequences")?.Node("'2'")?.GetValue(-1) ?? -1;
	        if (tutorialSection2 == 6) {
	            // At step 6, the crate with id Crate_FTUE_1 whose State is 0 is moved to State 1.
	            var prestigeCrate = playerNode?.Node("Crates")?.FirstOrDefault(x => x?.Node("CrateId")?.GetValue(string.Empty)?.ToString() == "Crate_FTUE_1");
	            if (prestigeCrate != null && prestigeCrate.Node("State")?.GetValue(0) == 0) {
	                prestigeCrate.Node("State")?.SetValue(1);
	            }
	        }

	        var tutorialsAffected = new List<int> {
	            3,
	            4,
	            6,
	            7
	        };

            var tutorialValue = playerNode?.Node("FTUESequences")?.Node("'2'")?.GetValue(-1) ?? -1;
            // For steps 3, 4, 6 or 7 with no id on the first crate, the sequence jumps to 9.
            // Traced: a stored 5 becomes 6, the crate step runs, then 6 is in the list, so an
            // empty first crate id sets 9.
            if (tutorialsAffected.Contains(tutorialValue)) {
	            var crateId = playerNode?.Node("Crates")?.FirstOrDefault()?.Node("CrateId")?.GetValue(string.Empty);
	            if (string.IsNullOrEmpty(crateId)) {
	                playerNode?.Node("FTUESequences")?.Node("'2'")?.SetValue(9);
	            }
	        }

            #region tracking data migration
	        // at that point we don't know the type of this profile so we have to load it with the generic.
	        // we then create a tracking data object just to test and throw an exception if it fails.
            // in case of an error we consider that the profile has the old broken data and we set it to empty
            // weird stuff happening sometimes like strings where int are and so on so this should fix them
	        var hasTrackingData =  playerNode?.Node("HasTrackingData")?.GetValue(false);
	        // Runs only when the profile says it has tracking data and the stored game version
	        // differs from the server's; the conversion is a trial whose result is discarded.
	        if (hasTrackingData == true && serverVersion != clientVersion) {
	            try {
	                var context = World.CreateTemplateContext();
	                Type converterType;
	                var trackingTemplateNode = playerNode.Node("TrackingData");
	                var converter = context.GetConverter(trackingTemplateNode, typeof(TrackingData), out converterType);
                    if (converter != null)
	                    converter.ConvertFromTemplate(converterType, trackingTemplateNode, context);
	            } catch (TemplateException) {
	                // A failed conversion clears the Earned, Other and Spent lists and keeps the
	                // rest of TrackingData.
	                var trackingTObject = playerNode.Node("TrackingData");
	                trackingTObject.Node("Earned")?.Clear();
	                trackingTObject.Node("Other")?.Clear();
	                trackingTObject.Node("Spent")?.Clear();
	            }
	        }

	        #endregion

	        // The stored profile is dropped for the default one, carrying over only
	        // FinishedTutorial; here the player node is matched by a DeclaredType ending in
	        // "ProfileComponent".
	        if (updateProfileTutorial) {
	            var isTutorialComplete = playerNode?.Node("FinishedTutorial")?.GetValue(default(bool?));

	            template = LoadDefaultProfile(fedId);

                playerNode = template?.FirstOrDefault(x => x.DeclaredType != null && x.DeclaredType.EndsWith("ProfileComponent"));

	            if (playerNode != null) {
	                var tutorialNode = playerNode.Node("FinishedTutorial");
	                if (tutorialNode == null) {
	                    // The default lacks the node, so one is added holding the saved value,
	                    // which may be null.
	                    tutorialNode = new TValue(new TName("FinishedTutorial", TNameType.Name), isTutorialComplete);
	                    playerNode.Add(tutorialNode);
	                }

	                if (isTutorialComplete.HasValue) {
	                    playerNode.Node("FinishedTutorial").SetValue(isTutorialComplete);
	                }

	                //always save last version in player profile
	                playerNode.Node("Version")?.SetValue(ProfileVersion);
	            }

	            // False makes LoadProfile save the replaced profile right away.
	            valid = false;
	            return template;
	        } else {
	            //always save last version in player profile
                playerNode.Node("Version")?.SetValue(ProfileVersion);
                // Stamping the server version means the next load compares equal and skips the
                // tracking migration.
                playerNode.Node("GameVersion")?.SetValue(serverVersion.FullVersion);
	            valid = true;
	            return template;
	        }
	    }

	    /// <summary>
	    /// Only waits one millisecond; LoadProfile awaits it on the server before name and login
	    /// handling.
	    /// </summary>
	    protected override async Task LoadAntiCheat(CancellationToken ct, Credential fedId, Session session, GameObject go) {
	        await Task.Delay(1);
	    }


	    #endregion

	    #region Private Methods

	    private async Task<GameObject> LoadProfile(Credential fedId, Session session, TObject template, GameProfileSection gameProfile, MatchersSection matchersSection, CancellationToken ct) {
	        bool isValid = false, resetAntiCheat = false;
	        template = ValidateProfileVersion(template, out isValid, out resetAntiCheat, fedId, typeof(TORBELIXPlayerProfileComponent));

            var root = ManagerRoot;
	        var go = root.GetChildByName((string)fedId, false);
	        if (go == null) {
	            // New objects defer finishing creation until the session and sections are set;
	            // FinishCreate below completes it on every path.
	            go = root.AddGameObject(template, (string)fedId, null, null, CreateOptions.DeferFinishCreate);
	        } else {
	            var context = go.World.CreateTemplateContext();
	            // An existing object is updated in place by applying the validated template.
	            template?.ApplyTo(go, ApplyOptions.Default, context);
	        }

	        // Every user component gets the session that requested the load.
	        go.AllComponents.OfType<UserComponentBase>().ForEach(x => x.Session = session);
	        var playerProfile = go.GetComponent<TORBELIXPlayerProfileComponent>();
	        playerProfile.GameProfileSection = gameProfile;
	        playerProfile.MatchersProfileSection = matchersSection;

	        // Anti-cheat, name, login counting and saving happen only on the server side.
	        if (World.GetSynchronization().IsServer) {
	            await LoadAntiCheat(ct, fedId, session, go);

	            if (string.IsNullOrEmpty(playerProfile.PlayerName)) {
	                await playerProfile.InitPlayerName(ct);
	            }

	            if (World.GetServer().IsTS()) {
	                // Counts a new login day when the day of year or the year differs, e.g. a last
	                // login on day 40 and now day 41, or the same day number in another year.
	                if (playerProfile.LastLoginDate.DayOfYear != DateTime.UtcNow.DayOfYear || playerProfile.LastLoginDate.Year != DateTime.UtcNow.Year) {
	                    playerProfile.LoginsPerDay++;
	                    OnLoginsPerDayIncreased?.Invoke(this, playerProfile);
	                }

	                playerProfile.LastLoginDate = DateTime.UtcNow;
	                // Copied into the matchers JSON so the count is written with that section.
	                matchersSection.JsonProfile["LoginsPerDay"] = playerProfile.LoginsPerDay;
	            }

	            // A replaced profile is saved in full and awaited; a kept one only saves the
	            // matchers section, without waiting, on TS servers.
	            if (!isValid) {
	                await playerProfile.SaveProfile(ct, false);
	            } else {
	                if (World.GetServer().IsTS()) {
	                    matchersSection.Save(false, ct).FireAndForgetTask();
	                }
	            }
	        }

        go.FinishCreate();
	        return (go);
	    }

	    private void OnProfileListAdded(object sender, GameObjectListItemArgs e) {
	    }

	    private void OnProfileListRemoved(object sender, GameObjectListItemArgs e) {
	    }
	    #endregion
	}
}
