/*
 * Drives the main-menu character and meta screens. It answers UI bridge events with profile data
 * such as body parts, gear cards, chests, currencies, level bars and tutorial flags, and turns UI
 * actions into profile changes passed between server and client through the RemoteCall-attributed
 * methods. The server takes the profile from the ProfileLoaded event, settles pending match
 * rewards and sends a refresh, while the client signals readiness on activation and shows what it
 * receives. Equipped body parts live in one array indexed by part type, and every change goes
 * through OnPartsChanged, which rewrites the profile's part sets and redraws the preview model.
 * OnUpdate runs a small state machine that spins, damps and resets that model from drag input.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Game;
using Ixtarex.DeltaDNA;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.Util;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Diagnostics.Stats;

#endregion

namespace TORBELIX.MainMenu
{
	/// <summary>
	/// Not server-only, so an instance runs on both server and client, and the World.IsServer
	/// checks below split the work between them.
	/// </summary>
	[Component("MainMenu/CharacterCustomisation", serverOnly: false)]
	public class
		CharacterCustomisationComponent : Component
	{
		/// <summary>
		/// Cached bridge, set in OnActivate; most uses go through ?. because no bridge may exist.
		/// </summary>
		private UserInterface.MainBridgeComponent _bridge;
		/// <summary>
		/// Degrees per second by which a release spin's yaw speed decays toward zero in
		/// HandleCharacterTorque; 2880 degrees is about 50.3 radians, so a 10 rad/s spin stops in
		/// about 0.2 seconds.
		/// </summary>
		public Angle CharacterTorqueDamp { get; set; } = Angle.FromDegrees(2880.0f);
		/// <summary>
		/// Multiplier from horizontal drag delta to yaw; 0.25 degrees is about 0.00436 radians per
		/// unit of delta.
		/// </summary>
		public Angle CharacterRotationForce { get; set; } = Angle.FromDegrees(0.25f);
		/// <summary>
		/// Per-second yaw cap of about 25.1 radians; during a move it is scaled by frame time, on
		/// release it caps the spin speed.
		/// </summary>
		public Angle CharacterMaxRotationSpeed { get; set; } = Angle.FromDegrees(1440.0f);
		/// <summary>
		/// Speed of the return to identity rotation in Resetting; a 90 degree offset takes 0.25
		/// seconds.
		/// </summary>
		public Angle CharacterResetRotationSpeed { get; set; } = Angle.FromDegrees(360.0f);
		/// <summary>
		/// Seconds the model must sit with zero spin in Free before it starts resetting.
		/// </summary>
		public float CharacterRotationAutoResetTime { get; set; } = 1.0f;
		public bool CharacterResetRotationWhenExitingMenu { get; set; } = true;
		/// <summary>
		/// Starts at Dragging, the enum's first value, so until a drag ends the update loop only
		/// clears dragDelta.
		/// </summary>
		private CharacterRotationState characterRotationState;
		/// <summary>
		/// Holds only the drag move received since the last update, because each Dragging frame
		/// clears it.
		/// </summary>
		private Vector2 dragDelta;
		/// <summary>
		/// Signed yaw speed in radians per second applied while Free; its sign follows the inverted
		/// drag direction.
		/// </summary>
		private Angle characterTorqueYaw;
		/// <summary>
		/// Auto-reset countdown, refilled from CharacterRotationAutoResetTime whenever a drag ends.
		/// </summary>
		private float characterRotationAutoResetTimer;
		/// <summary>
		/// The drag and update handlers read this without a null check, so it must be set before
		/// they run.
		/// </summary>
		public GameObject PlayerVisualObject { get; set; }
		/// <summary>
		/// One slot per BodyPartTypes value, indexed by (int)m_type, which relies on the enum
		/// values running from 0 to count minus 1; a slot stays null until a part of its type is
		/// loaded.
		/// </summary>
		private readonly DBGame.BodyPart[] m_bodyPartArray = new DBGame.BodyPart[typeof(DBGame.BodyPartTypes).GetEnumValues().Length];
		/// <summary>
		/// Server UTC time source for chest timers, fetched in OnStart.
		/// </summary>
		private FederationTimeComponent federationTimeComponent;
		/// <summary>
		/// Set through NotifySet so the change is synced reliably; assigned on the server by
		/// ProfileLoaded and null before that, which most methods check.
		/// </summary>
		[NotifySyncReliable] public TORBELIXPlayerProfileComponent Profile { get => _profile; set => NotifySet(ref _profile, value); }
		private TORBELIXPlayerProfileComponent _profile = null;

		/// <summary>
		/// The client calls this on activation; only where InvokeAndIsRemoteEnd is true are pending
		/// match rewards settled, before the refresh with body parts is sent back.
		/// </summary>
		[ClientRequest]
		public void SignalClientReady()
		{
			if (RemoteCall().InvokeAndIsRemoteEnd())
			{
				PerformPendingMatchResultsCheck();
				RefreshFromProfileChange(true);
			}
		}

		/// <summary>
		/// CheckAndInvoke passes the flag on; locally, with a profile present, body parts are
		/// reloaded only when asked and the UI values are always refreshed, while without a profile
		/// nothing happens.
		/// </summary>
		[ServerResponse]
		public void RefreshFromProfileChange(bool bodyParts = false)
		{
			RemoteCall().CheckAndInvoke(bodyParts);
			if (Profile != null)
			{
				if (bodyParts)
				{
					LoadParts(false);
				}
				RefreshValuesFromProfile();
			}
		}

		/// <summary>
		/// Rewards are calculated and applied only when the profile reports pending results and the
		/// calculation succeeds.
		/// </summary>
		public void PerformPendingMatchResultsCheck()
		{
			if (Profile != null)
			{
				if (Profile.HasPendingMatchResults())
				{
					// Calculate rewards
					if (Profile.CalculateRewardsForPendingMatchResults(out TORBELIXPlayerProfileComponent.MatchRewards rewards))
					{
						// The first time the rewards carry a starter-type chest, the tutorial flag
						// is set and the checkpoint goes out before the rewards are applied; the
						// ?. keeps an unknown chest type from matching.
						if (!Profile.FTUEReceivedStarterChest && Profile.GetChestByType(rewards.chestType)?.m_type == DBMeta.BattlePlacementType.STARTER_REWARD)
						{
							Profile.FTUEReceivedStarterChest = true;
							OnStarterChestReceived();
						}

						// Apply rewards
						Profile.ApplyPendingMatchResultRewards(rewards);
					}
				}
			}
		}

		/// <summary>
		/// OnCheckpointReached only tracks StarterChestReceived and returns, because its flag was
		/// already set in PerformPendingMatchResultsCheck.
		/// </summary>
		[ServerResponse]
		public void OnStarterChestReceived()
		{
			if (RemoteCall().InvokeAndIsRemoteEnd())
			{
				OnCheckpointReached(UserInterface.BridgeTypes.Checkpoint.StarterChestReceived);
			}
		}

		public override void OnStart()
		{
			base.OnStart();
			// Only the server listens for profile loads; the client instead starts the game-info
			// fetch, logs its credential and watches for app resume.
			if (World.IsServer())
			{
				World.AddHandler<ProfileComponent.ProfileEventArgs>(ProfileComponent.ProfileLoaded, ProfileLoaded);
			}
			else
			{
				ProvideGameInfo();
				Stats.Instance.Log($"Credential: {World.GetAuthentication().AnonymousCredential.FormattedCredential}", "credential");
				World.AppResumed += World_AppResumed;
			}
			// Runs on both sides; LoadParts does nothing until the game database is initialized.
			LoadParts(true);
			World.GetDatabaseGameComponent().OnDatabaseReload += DatabaseReload;
			federationTimeComponent = World.GetGlobalComponent<FederationTimeComponent>();
		}

		/// <summary>
		/// Removes exactly what OnStart added, split by the same IsServer check.
		/// </summary>
		public override void OnStop()
		{
			World.GetDatabaseGameComponent().OnDatabaseReload -= DatabaseReload;
			if (World.IsServer())
			{
				World.RemoveHandler<ProfileComponent.ProfileEventArgs>(ProfileComponent.ProfileLoaded, ProfileLoaded);
			}
			else
			{
				World.AppResumed -= World_AppResumed;
			}
			base.OnStop();
		}

		/// <summary>
		/// Dragging only clears dragDelta, Free applies spin and counts toward auto-reset, and
		/// Resetting eases the model back to identity.
		/// </summary>
		public override void OnUpdate()
		{
			base.OnUpdate();
			switch (characterRotationState)
			{
				case CharacterRotationState.Dragging:
					HandleCharacterDragging();
					break;
				case CharacterRotationState.Free:
					HandleCharacterTorque();
					HandleCharacterRotationAutoResetTimer();
					break;
				case CharacterRotationState.Resetting:
					HandleCharacterReset();
					break;
			}
		}

		/// <summary>
		/// Client-only push of currencies, level bars and start-up flags to the bridge.
		/// </summary>
		public void RefreshValuesFromProfile()
		{
			if (!World.IsServer())
			{
				ProvideCurrencies();
				ProvidePlayerProgress();
				ProvideStartUpConfig();
			}
		}

		/// <summary>
		/// loadingDefault true skips sending gender and skin tone to the bridge, as during OnStart.
		/// </summary>
		public void LoadParts(bool loadingDefault)
		{
			if (!World.GetDatabaseGameComponent().Initialized)
			{
				return;
			}

			// To know what bodyParts we need to equip
			var partsFromProfile = CharacterDatabase.GetPartsFromProfile(World.GetDatabaseGame(), Profile);
			
			// Parts from the profile overwrite their slots; slots of types not returned keep their
			// previous part.
			foreach (var part in partsFromProfile)
			{
				m_bodyPartArray[(int)part.m_type] = part;
			}

			if (!World.IsServer())
			{
				if (!loadingDefault)
				{
					// Gender and SkinTone read slot 0, so they reflect the parts just written.
					_bridge?.SetGender(Gender);
					_bridge?.SetSkinTone(SkinTone);
				}
			}

			// Called even when no slot changed, so every load rewrites the profile's part sets and
			// the preview.
			OnPartsChanged();
		}

		/// <summary>
		/// After a database reload the parts are resolved again and the UI refreshed, but only once
		/// a profile exists.
		/// </summary>
		public void DatabaseReload(object sender, EventArgs e)
		{
			if (Profile != null)
			{
				LoadParts(false);
				RefreshValuesFromProfile();
			}
		}

		/// <summary>
		/// Server only: the cast yields null for a profile of another type; then rewards are
		/// settled and the refresh is sent.
		/// </summary>
		public void ProfileLoaded(object sender, ProfileComponent.ProfileEventArgs e)
		{
			if (World.IsServer())
			{
				Profile = e.Profile as TORBELIXPlayerProfileComponent;
				PerformPendingMatchResultsCheck();
				RefreshFromProfileChange(true);
			}
		}

		public override void OnActivate()
		{
			if (!World.IsServer())
			{
				// The client signals readiness before the bridge handlers are attached.
				SignalClientReady();
			}

			// Every event attached here is removed in OnDeactivate; the two lists must stay in
			// step or a handler remains attached after deactivation.
			_bridge = BridgeComponent.GetBridge<UserInterface.MainBridgeComponent>(World);
			if (_bridge != null)
			{
				_bridge.BodyPartsDataRequested += ProvideBodyPartsData;
				_bridge.SetBodyPartRequested += SetBodyPart;
				_bridge.SetGenderRequested += SetGender;
				_bridge.SetSkinToneRequested += SetSkinTone;
				_bridge.SaveCharacterCustomisationRequested += SaveProfile;
				_bridge.InventoryCardsRequested += ProvideGearData;
				_bridge.CardDetailsRequested += ProvideGearDetails;
				_bridge.CardComparisonRequested += ProvideGearComparison;
				_bridge.EquipCardRequested += SwapEquippedGearItem;
				_bridge.UpgradeCardRequested += UpdateGearItem;
				_bridge.ChestDeliveryConfirmed += ChangeChestToDelivered;
				_bridge.ChestsRequested += ProvideChestData;
				_bridge.ChestContentsRequested += ChestOpeningRequested;
				_bridge.InstantlyUnlockChestRequested += InstantlyUnlockChest;
				_bridge.StartUnlockingChestRequested += StartUnlockChest;
				_bridge.ChestInfoRequested += ChestInfoRequested;
				_bridge.CurrenciesRequested += ProvideCurrencies;
				_bridge.PlayerProgressRequested += ProvidePlayerProgress;
				_bridge.ProgressRequested += ProvideProgress;
				_bridge.PlayerNameRequested += SendPlayerName;
				_bridge.SetPlayerNameRequested += ChangePlayerName;
				_bridge.StartUpConfigRequested += ProvideStartUpConfig;
				_bridge.GameInfoRequested += ProvideGameInfo;
				_bridge.GiftsRequested += ProvideGifts;
				_bridge.UnlockTimeRequested += ProvideUnlockTime;
				_bridge.ContentUnlockedStateRequested += ProvideContentUnlockedState;
				_bridge.CheckpointReached += OnCheckpointReached;
				_bridge.DragCharacterBeginRequested += DragCharacterBeginRequested;
				_bridge.DragCharacterMoveRequested += DragCharacterMoveRequested;
				_bridge.DragCharacterEndRequested += DragCharacterEndRequested;
				_bridge.ClosedCharacterMenuRequested += ClosedCharacterMenu;
			}
		}

		public override void OnDeactivate()
		{
			// The bridge is looked up again rather than relying on the cached field.
			_bridge = BridgeComponent.GetBridge<UserInterface.MainBridgeComponent>(World);
			if (_bridge != null)
			{
				_bridge.BodyPartsDataRequested -= ProvideBodyPartsData;
				_bridge.SetBodyPartRequested -= SetBodyPart;
				_bridge.SetGenderRequested -= SetGender;
				_bridge.SetSkinToneRequested -= SetSkinTone;
				_bridge.SaveCharacterCustomisationRequested -= SaveProfile;
				_bridge.InventoryCardsRequested -= ProvideGearData;
				_bridge.CardDetailsRequested -= ProvideGearDetails;
				_bridge.CardComparisonRequested -= ProvideGearComparison;
				_bridge.EquipCardRequested -= SwapEquippedGearItem;
				_bridge.UpgradeCardRequested -= UpdateGearItem;
				_bridge.ChestDeliveryConfirmed -= ChangeChestToDelivered;
				_bridge.ChestsRequested -= ProvideChestData;
				_bridge.ChestContentsRequested -= ChestOpeningRequested;
				_bridge.InstantlyUnlockChestRequested -= InstantlyUnlockChest;
				_bridge.StartUnlockingChestRequested -= StartUnlockChest;
				_bridge.ChestInfoRequested -= ChestInfoRequested;
				_bridge.CurrenciesRequested -= ProvideCurrencies;
				_bridge.PlayerProgressRequested -= ProvidePlayerProgress;
				_bridge.ProgressRequested -= ProvideProgress;
				_bridge.PlayerNameRequested -= SendPlayerName;
				_bridge.SetPlayerNameRequested -= ChangePlayerName;
				_bridge.StartUpConfigRequested -= ProvideStartUpConfig;
				_bridge.GameInfoRequested -= ProvideGameInfo;
				_bridge.GiftsRequested -= ProvideGifts;
				_bridge.UnlockTimeRequested -= ProvideUnlockTime;
				_bridge.ContentUnlockedStateRequested -= ProvideContentUnlockedState;
				_bridge.CheckpointReached -= OnCheckpointReached;
				_bridge.DragCharacterBeginRequested -= DragCharacterBeginRequested;
				_bridge.DragCharacterMoveRequested -= DragCharacterMoveRequested;
				_bridge.DragCharacterEndRequested -= DragCharacterEndRequested;
				_bridge.ClosedCharacterMenuRequested -= ClosedCharacterMenu;
			}
		}

		private void World_AppResumed()
		{
			// The profile is asked to recheck D1 content only while it is still locked.
			if (Profile != null && !Profile.D1ContentUnlocked)
			{
				Profile?.RequestCheckD1ContentUnlock();
			}
		}

		/// <summary>
		/// Shared step after any slot change: the client redraws, and the profile's part names
		/// become the set of names in the non-null slots.
		/// </summary>
		private void OnPartsChanged()
		{
			if (!World.IsServer())
			{
				RefreshVisuals();
			}
			if (Profile != null)
			{
				// Gender could have not changed, but still this would never be called otherwise if new parts were selected
				Profile.BodyParts = new OwnedItemSet(m_bodyPartArray.Where(x => x != null).Select(x => x.m_name).ToHashSet());
				if (Gender == DBGame.BodyPartGenders.Female)
				{
					Profile.FemaleBodyParts = Profile.BodyParts;
				}
				else
				{
					Profile.MaleBodyParts = Profile.BodyParts;
				}
			}
		}

		[ClientRequest]
		private void SaveProfile()
		{
			// Only where InvokeAndIsRemoteEnd is true is the save started; the task is not
			// awaited, so this returns before it completes.
			if (RemoteCall().InvokeAndIsRemoteEnd())
			{
				if (Profile != null)
				{
					Profile.SaveProfile(CancellationToken).FireAndForgetTask();
				}
			}
		}

		/// <summary>
		/// Hands the whole slot array to the preview's animator when both the model and the
		/// animator exist.
		/// </summary>
		private void RefreshVisuals()
		{
			if (PlayerVisualObject != null)
			{
				var visualAnimator = PlayerVisualObject.GetComponent<CharacterAnimatorComponent>();
				if (visualAnimator != null)
				{
					visualAnimator.SetBodyParts(m_bodyPartArray);
				}
			}
		}

		/// <summary>
		/// Null while no profile is set, which makes DatabaseIsValid false.
		/// </summary>
		private DBMeta.Database GetDatabaseMeta()
		{
			if (Profile != null)
			{
				return Profile.GetDatabaseMeta();
			}

			return null;
		}

		/// <summary>
		/// True only with a meta database holding at least one gear item and one reward chest.
		/// </summary>
		private bool DatabaseIsValid()
		{
			var database = GetDatabaseMeta();
			return database != null && database.m_gearItems != null && database.m_gearItems.Count > 0 && database.m_rewardChests != null && database.m_rewardChests.Count > 0;
		}

		/// <summary>
		/// UI ids are turned into item names because the request carries names.
		/// </summary>
		private void SwapEquippedGearItem(DBMeta.GearItem.ID cardId, DBMeta.GearItem.ID replacedCardId)
		{
			if (DatabaseIsValid())
			{
				DBMeta.Database database = GetDatabaseMeta();
				SwapEquippedGearItemRpc(database.Get(cardId).m_name, database.Get(replacedCardId).m_name);
			}
		}

		private void UpdateGearItem(DBMeta.GearItem.ID cardId)
		{
			if (DatabaseIsValid())
			{
				DBMeta.Database database = GetDatabaseMeta();
				UpdateGearItemRpc(database.Get(cardId).m_name);
			}
		}

		/// <summary>
		/// Zero when no profile is loaded.
		/// </summary>
		private TimeSpan ProvideUnlockTime()
		{
			return Profile?.GetRemainingTimeToD1RetentionRollover() ?? TimeSpan.Zero;
		}

		private bool ProvideContentUnlockedState()
		{
			return Profile?.D1ContentUnlocked ?? false;
		}

		/// <summary>
		/// Where InvokeAndIsRemoteEnd is true, the unlock starts only if no chest is already
		/// unlocking, and &amp;&amp; skips StartUnlockChest in that case; the response is always
		/// sent, and the profile is saved only when the start was allowed.
		/// </summary>
		[ClientRequest]
		private void StartUnlockChest(string chestId)
		{
			if (DatabaseIsValid())
			{
				if (RemoteCall().InvokeAndIsRemoteEnd(chestId))
				{
					var chest = Profile.BattleRewardChests.Find(x => x.Id == chestId);
					bool allowed = !Profile.AnyChestUnlocking() && Profile.StartUnlockChest(chest);

					StartUnlockChestResponseRpc(chestId, Profile.GetChestByType(chest.ChestType).m_type, allowed);
					if (allowed)
					{
						Profile.SaveProfile(CancellationToken).FireAndForgetTask();
					}				
				}
			}
		}

		/// <summary>
		/// A successful start refreshes the chest list and, for a starter chest not yet opened,
		/// records the start for tracking.
		/// </summary>
		[ServerResponse]
		private void StartUnlockChestResponseRpc(string chestId, DBMeta.BattlePlacementType type, bool allowed)
		{
			if (RemoteCall().InvokeAndIsRemoteEnd(chestId, type, allowed))
			{
				if (allowed)
				{
					ProvideChestData();

					if (!Profile.FTUEOpenedStarterChest && type == DBMeta.BattlePlacementType.STARTER_REWARD)
					{
						var gameTrackingComponent = World.GetGlobalComponent<GameTrackingComponent>();
						gameTrackingComponent.StarterChestStarted();
					}
				}
			}
		}

		/// <summary>
		/// Both steps must succeed: the chest is started and then unlocked at once, and a failed
		/// start skips the instant unlock. Unlike StartUnlockChest, it does not require that no
		/// other chest be unlocking.
		/// </summary>
		[ClientRequest]
		private void InstantlyUnlockChest(string chestId)
		{
			if (DatabaseIsValid())
			{
				if (RemoteCall().InvokeAndIsRemoteEnd(chestId))
				{
					var chest = Profile.BattleRewardChests.Find(x => x.Id == chestId);
					bool allowed = Profile.StartUnlockChest(chest) && 
								   Profile.InstantUnlockChest(chest);

					InstantUnlockChestResponseRpc(chestId, Profile.GetChestByType(chest.ChestType).m_type, allowed);
					if (allowed)
					{
						Profile.SaveProfile(CancellationToken).FireAndForgetTask();
					}
				}
			}
		}

		/// <summary>
		/// Success only asks the bridge to confirm the unlock.
		/// </summary>
		[ServerResponse]
		private void InstantUnlockChestResponseRpc(string chestId, DBMeta.BattlePlacementType type, bool allowed)
		{
			if (RemoteCall().InvokeAndIsRemoteEnd(chestId, type, allowed))
			{
				if (allowed)
				{
					_bridge?.ConfirmChestUnlock();
				}
			}
		}

		/// <summary>
		/// Called from ChestOpeningRequested once the contents are shown; the remote end moves the
		/// rewards into the profile and saves on success.
		/// </summary>
		[ClientRequest]
		private void CollectChestRewards(string chestId)
		{
			if (DatabaseIsValid())
			{
				if (RemoteCall().InvokeAndIsRemoteEnd(chestId))
				{
					var chest = Profile.BattleRewardChests.Find(x => x.Id == chestId);
					bool allowed = Profile.CollectChestRewards(chest);

					CollectChestRewardsResponseRpc(chestId, Profile.GetChestByType(chest.ChestType).m_type, allowed);
					if (allowed)
					{
						Profile.SaveProfile(CancellationToken).FireAndForgetTask();
					}
				}
			}
		}

		/// <summary>
		/// The first opening of a starter chest raises StarterChestOpened, which also sets its
		/// tutorial flag.
		/// </summary>
		[ServerResponse]
		private void CollectChestRewardsResponseRpc(string chestId, DBMeta.BattlePlacementType type, bool allowed)
		{
			if (RemoteCall().InvokeAndIsRemoteEnd(chestId, type, allowed))
			{
				if (allowed)
				{
					if (!Profile.FTUEOpenedStarterChest && type == DBMeta.BattlePlacementType.STARTER_REWARD)
					{
						OnCheckpointReached(UserInterface.BridgeTypes.Checkpoint.StarterChestOpened);
					}
				}
			}
		}

		/// <summary>
		/// Viewing a COLLECTED chest moves it to INACTIVE through SetChestAsInspected before its
		/// info is sent.
		/// </summary>
		private void ChestInfoRequested(string chestId)
		{
			if (DatabaseIsValid())
			{
				var chest = Profile.BattleRewardChests.Find(x => x.Id == chestId);
				if (chest != null)
				{
					if (chest.State == DBMeta.ChestState.COLLECTED)
					{
						SetChestAsInspected(chestId);
					}

					var dbChest = Profile.GetChestByType(chest.ChestType);
					if (dbChest != null)
					{
						// Example: 3 common, 2 rare, 1 epic and 0 extra give 6 cards.
						int totalCards = dbChest.m_common + dbChest.m_rare + dbChest.m_epic + dbChest.m_extra;
						var hardUnlockCost = Profile.CostToUnlockChest(dbChest);
						int unlockTime = dbChest.m_unlockTime;

						UserInterface.BridgeTypes.ChestInfoData chestInfo = new UserInterface.BridgeTypes.ChestInfoData(
							dbChest.m_minCoins,
							dbChest.m_maxCoins,
							totalCards,
							dbChest.m_rare,
							dbChest.m_epic,
							hardUnlockCost,
							unlockTime,
							dbChest.m_type,
							dbChest.m_title,
							ProvideTimeToStart());

						_bridge?.ProvideChestInfo(chestInfo);
					}
				}
			}
		}

		/// <summary>
		/// Seconds left on the first UNLOCKING chest whose unlock time is still ahead; 0 without a
		/// profile, valid database or such a chest.
		/// </summary>
		private uint ProvideTimeToStart()
		{
			if (Profile == null || !DatabaseIsValid())
			{
				return 0;
			}

			DateTime serverTime = federationTimeComponent.CurrentServerTimeUTC;

			foreach (var chest in Profile.BattleRewardChests)
			{
				if (chest?.State == DBMeta.ChestState.UNLOCKING)
				{
					if (chest.TimeUnlocked > serverTime)
					{
						// Example: an unlock time 330.7 seconds ahead gives 330, since the uint
						// cast drops the fraction.
						return (uint)((chest.TimeUnlocked) - serverTime).TotalSeconds;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Upgrades by item name; on OK it saves, syncs and refreshes values without reloading body
		/// parts, and the result is sent back in every case.
		/// </summary>
		[ClientRequest]
		private void UpdateGearItemRpc(string cardId)
		{
			if (RemoteCall().InvokeAndIsRemoteEnd(cardId))
			{
				DBMeta.GearUpgradeResult result = Profile.UpgradeGear(cardId);

				if (result == DBMeta.GearUpgradeResult.OK)
				{
					Profile.SaveProfile(World.CancellationToken).FireAndForgetTask();
					Profile.Sync();
					RefreshFromProfileChange();
				}

				UpdateGearItemResponseRpc(result, cardId);

			}
		}

		[ServerResponse]
		private void UpdateGearItemResponseRpc(DBMeta.GearUpgradeResult result, string cardId)
		{
			if (RemoteCall().InvokeAndIsRemoteEnd(result, cardId))
			{
				// Failure reaches the bridge as a null card; success raises the upgrade tracking
				// event and sends the upgraded card.
				if (result != DBMeta.GearUpgradeResult.OK)
				{
					_bridge?.ProvideCardUpgrade(null);
				}
				else
				{
					var gearItemInfo = Profile.G[cardId];
					var upgradedCard = ConvertGearItemToCard(gearItemInfo);
					World.RaiseEvent(GameTrackingComponent.UpgradeItemEvent, new GameTrackingComponent.UpgradedItemArgs(upgradedCard, (string)Profile.FedId));
					_bridge?.ProvideCardUpgrade(upgradedCard);
				}
			}
		}

		[ClientRequest]
		private void SwapEquippedGearItemRpc(string cardId, string replacedCardId)
		{
			// Marks cardId equipped and replacedCardId unequipped across owned gear; if both ids
			// are equal, the second check runs last and the item ends unequipped.
			if (RemoteCall().InvokeAndIsRemoteEnd(cardId, replacedCardId))
			{
				foreach (var gear in Profile.Gear)
				{
					if (gear.Value.Id == cardId)
					{
						gear.Value.Equipped = true;
					}

					if (gear.Value.Id == replacedCardId)
					{
						gear.Value.Equipped = false;
					}
				}

				Profile.SaveProfile(World.CancellationToken).FireAndForgetTask();
				Profile.Sync();
			}
		}

		[RemoteClientServer]
		private void SetGender(DBGame.BodyPartGenders gender)
		{
			// After CheckAndInvoke, nothing happens when the gender already matches; otherwise the
			// profile's preset parts for the new gender fill their slots.
			RemoteCall().CheckAndInvoke(gender);
			if (Gender != gender)
			{
				var partList = CharacterDatabase.GetPartsPresetFromProfile(World.GetDatabaseGame(), Profile, gender);
				foreach (var part in partList)
				{
					m_bodyPartArray[(int)part.m_type] = part;
				}

				OnPartsChanged();
			}
		}

		[RemoteClientServer]
		private void SetSkinTone(DBGame.SkinTone skinTone)
		{
			RemoteCall().CheckAndInvoke(skinTone);
			if (SkinTone != skinTone)
			{
				var types = typeof(DBGame.BodyPartTypes);
				foreach (DBGame.BodyPartTypes part in types.GetEnumValues())
				{
					var possible = CharacterDatabase.GetParts(World.GetDatabaseGame(), Gender, skinTone, part);
					// Every slot must hold a part here, since its mesh name is read without a null
					// check.
					DBGame.BodyPart found = m_bodyPartArray[(int)part];
					var currentMeshName = found.m_meshName.Substring(found.m_meshName.LastIndexOf("/", StringComparison.Ordinal) + 1);
					foreach (DBGame.BodyPart candidate in possible)
					{
						// found is overwritten for each candidate, so without a match the last
						// candidate wins and with no candidates the current part stays. Example:
						// current "x/torso_02" with candidates "y/torso_01" and "y/torso_02" picks
						// the second.
						found = candidate;
						var candidateMeshName = candidate.m_meshName.Substring(candidate.m_meshName.LastIndexOf("/", StringComparison.Ordinal) + 1);
						if (candidateMeshName == currentMeshName)
						{
							break;
						}
					}
					m_bodyPartArray[(int)part] = found;
				}

				OnPartsChanged();
			}
		}

		[RemoteClientServer]
		private void SetBodyPart(string id)
		{
			RemoteCall().CheckAndInvoke(id);
			// Unknown ids are ignored; a known part replaces the slot of its own type.
			var part = CharacterDatabase.GetPart(World.GetDatabaseGame(), id);
			if (part != null)
			{
				m_bodyPartArray[(int)part.m_type] = part;
				OnPartsChanged();
			}
		}


		private string SendPlayerName()
		{
			var result = Profile?.PlayerName;
			// The placeholder name counts as no name and is returned as null.
			return result != "__undefined_default_player_name__" ? result : null;
		}

		[RemoteClientServer]
		private void ChangePlayerName(string newName)
		{
			// Nothing happens without a profile or for an unchanged name. Where InvokeAndIsCaller
			// is true, leaving the placeholder name records character creation; the new name is
			// then written wherever this runs.
			if (Profile != null && Profile.PlayerName != newName)
			{
				if (RemoteCall().InvokeAndIsCaller(newName))
				{
					if (Profile.PlayerName == "__undefined_default_player_name__")
					{
						var gameTrackingComponent = World.GetGlobalComponent<GameTrackingComponent>();
						gameTrackingComponent.CharacterCreated();
					}

				}

				Profile.PlayerName = newName;
			}
		}

		private void ProvideStartUpConfig()
		{
			if (Profile != null)
			{
				// Each flag pairs a finished step with one not yet done; for example chestTutorial
				// is true after the starter chest was received but before it was opened.
				UserInterface.BridgeTypes.StartUpConfig startUpConfig = new UserInterface.BridgeTypes.StartUpConfig
				{
					disclaimer = !Profile.FTUEAgreedToDisclaimer,
					createCharacter = Profile.PlayerName == "__undefined_default_player_name__",
					firstReward = Profile.FTUEFinishedFirstBattle && !Profile.FTUEFirstRewardGiven,
					secondReward = Profile.FTUEOpenedStarterChest && !Profile.FTUESecondRewardGiven,
					weaponReward = Profile.FTUEFinishedSecondBattle && !Profile.FTUEWeaponGiven,
					firstBattle = !Profile.FTUEFinishedFirstBattle,
					chestTutorial = Profile.FTUEReceivedStarterChest && !Profile.FTUEOpenedStarterChest,
					dayOneReward = Profile.FTUESecondRewardGiven && !Profile.FTUEDayOneRewardGiven,
					weaponEvent = Profile.FTUEWeaponGiven && !Profile.FTUEWeaponEventStarted,
					dayOneRewardButton = !Profile.FTUEDayOneRewardGiven,
					weaponEventButton = !Profile.FTUEWeaponEventStarted,
					finishTutorial = Profile.FTUESecondRewardGiven && !Profile.FTUEFinishedTutorial,
					survey = !Profile.FTUESurveyShown && Profile.FTUEPlayedMatchD1
				};

				_bridge?.ProvideStartUpConfig(startUpConfig);
			}
		}

		/// <summary>
		/// Tracking happens first, then SetCheckpointReached sets the flag. The cases that return
		/// (StarterChestReceived, CharacterIndicated, DailyLoginShown, WeaponEventShown) only track
		/// and never set a flag.
		/// </summary>
		private void OnCheckpointReached(UserInterface.BridgeTypes.Checkpoint checkpoint)
		{
			GameTrackingComponent gameTrackingComponent = World.GetGlobalComponent<GameTrackingComponent>();
			switch (checkpoint)
			{
				case UserInterface.BridgeTypes.Checkpoint.DisclaimerAgreed:
					gameTrackingComponent.DisclaimerAgreed();
					break;
				case UserInterface.BridgeTypes.Checkpoint.FirstRewardReceived:
					gameTrackingComponent.FirstRewardReceived();
					break;
				case UserInterface.BridgeTypes.Checkpoint.StarterChestReceived:
					gameTrackingComponent.StarterChestReceived();
					return;
				case UserInterface.BridgeTypes.Checkpoint.StarterChestOpened:
					gameTrackingComponent.StarterChestOpened();
					break;
				case UserInterface.BridgeTypes.Checkpoint.SecondRewardReceived:
					gameTrackingComponent.SecondRewardReceived();
					break;
				case UserInterface.BridgeTypes.Checkpoint.TutorialFinished:
					gameTrackingComponent.TutorialFinished();
					break;
				case UserInterface.BridgeTypes.Checkpoint.WeaponReceived:
					gameTrackingComponent.WeaponGiftReceived();
					break;
				case UserInterface.BridgeTypes.Checkpoint.GearInspected:
					// The flag is still false on the first inspection because SetCheckpointReached
					// runs afterwards, so only that inspection is tracked.
					if (!Profile.FTUEGearInspected)
					{
						gameTrackingComponent.GearInspected();
					}
					break;
				case UserInterface.BridgeTypes.Checkpoint.CharacterInspected:
					if (!Profile.FTUECharacterInspected)
					{
						gameTrackingComponent.CharacterInspected();
					}
					break;
				case UserInterface.BridgeTypes.Checkpoint.GearIndicated:
					gameTrackingComponent.GearIndicated();
					break;
				case UserInterface.BridgeTypes.Checkpoint.CharacterIndicated:
					gameTrackingComponent.CharacterIndicated();
					return;
				case UserInterface.BridgeTypes.Checkpoint.DailyLoginShown:
					gameTrackingComponent.DailyLoginShown();
					return;
				case UserInterface.BridgeTypes.Checkpoint.WeaponEventShown:
					gameTrackingComponent.WeaponEventShown();
					return;
				case UserInterface.BridgeTypes.Checkpoint.DayOneRewardReceived:
					gameTrackingComponent.DayOneRewardReceived();
					break;
				case UserInterface.BridgeTypes.Checkpoint.WeaponEventStarted:
					gameTrackingComponent.WeaponEventStarted();
					break;
				case UserInterface.BridgeTypes.Checkpoint.SurveyShown:
					gameTrackingComponent.SurveyShown();
					break;
				case UserInterface.BridgeTypes.Checkpoint.SurveyAccepted:
					gameTrackingComponent.SurveyAccepted();
					break;
			}

			SetCheckpointReached(checkpoint);
		}

		[RemoteClientServer]
		private void SetCheckpointReached(UserInterface.BridgeTypes.Checkpoint checkpoint)
		{
			// The flag is set locally before the remote call, so each end that runs this updates
			// its own copy; where InvokeAndIsRemoteEnd is true the profile is also saved and
			// synced. Checkpoints without a case here, such as GearIndicated and SurveyAccepted,
			// still cause that save.
			switch (checkpoint)
			{
				case UserInterface.BridgeTypes.Checkpoint.DisclaimerAgreed:
					Profile.FTUEAgreedToDisclaimer = true;
					break;
				case UserInterface.BridgeTypes.Checkpoint.FirstRewardReceived:
					Profile.FTUEFirstRewardGiven = true;
					break;
				case UserInterface.BridgeTypes.Checkpoint.StarterChestOpened:
					Profile.FTUEOpenedStarterChest = true;
					break;
				case UserInterface.BridgeTypes.Checkpoint.SecondRewardReceived:
					Profile.FTUESecondRewardGiven = true;
					break;
				case UserInterface.BridgeTypes.Checkpoint.TutorialFinished:
					Profile.FTUEFinishedTutorial = true;
					break;
				case UserInterface.BridgeTypes.Checkpoint.WeaponReceived:
					Profile.FTUEWeaponGiven = true;
					break;
				case UserInterface.BridgeTypes.Checkpoint.GearInspected:
					Profile.FTUEGearInspected = true;
					break;
				case UserInterface.BridgeTypes.Checkpoint.CharacterInspected:
					Profile.FTUECharacterInspected = true;
					break;
				case UserInterface.BridgeTypes.Checkpoint.DayOneRewardReceived:
					// The flag makes the day-one coins a one-time grant.
					if (!Profile.FTUEDayOneRewardGiven)
					{
						DBMeta.Database database = GetDatabaseMeta();
						Profile.AddCurrency("cash", database.m_globalGifts.m_dayOneCoins, (Game.RewardItem.TrackingSource)Game.GameTrackingComponent.IncomeSource.DAILY_REWARD, CurrencyPaymentType.FREE);
						Profile.FTUEDayOneRewardGiven = true;
					}
					break;
				case UserInterface.BridgeTypes.Checkpoint.WeaponEventStarted:
					Profile.FTUEWeaponEventStarted = true;
					break;
				case UserInterface.BridgeTypes.Checkpoint.SurveyShown:
					Profile.FTUESurveyShown = true;
					break;
			}

			if (RemoteCall().InvokeAndIsRemoteEnd(checkpoint))
			{
				Profile.SaveProfile(World.CancellationToken).FireAndForgetTask();
				Profile.Sync();
			}
		}

		private void DragCharacterBeginRequested()
		{
			// Leaving Free pauses both the spin and the auto-reset countdown while dragging.
			characterRotationState = CharacterRotationState.Dragging;
		}

		private void DragCharacterMoveRequested(Vector2 delta)
		{
			// Spin is cleared so a later release starts fresh. Example: delta.X 40 turns the model
			// by about -0.175 radians, under the 0.419 clamp at 60 frames per second.
			characterTorqueYaw = Angle.Zero;
			dragDelta = delta;
			PlayerVisualObject.LocalRotation = PlayerVisualObject.LocalRotation * Quaternion.FromYawPitch(DragCharacterDeltaToAngle(delta.X, CharacterMaxRotationSpeed.Radians * World.DeltaTime.Seconds), Angle.Zero);
		}

		private void DragCharacterEndRequested()
		{
			characterRotationState = CharacterRotationState.Free;
			characterRotationAutoResetTimer = CharacterRotationAutoResetTime;
			// Turns the last move into a per-second spin: 40 units over 1/60 second is 2400, about
			// -10.5 rad/s and below the 25.1 cap. A release with no move since the last frame
			// gives zero spin.
			characterTorqueYaw = DragCharacterDeltaToAngle(dragDelta.X / World.DeltaTime.Seconds, CharacterMaxRotationSpeed.Radians);
			dragDelta = Vector2.Zero;
		}

		private enum CharacterRotationState
		{
			Dragging,
			Free,
			Resetting
		}

		private Angle DragCharacterDeltaToAngle(float delta, float maxRotationSpeed)
		{
			// Negates the delta, scales it by CharacterRotationForce and clamps it to plus or
			// minus maxRotationSpeed.
			delta = -delta;       // Invert rotation direction
			if (delta > 0.0f)
			{
				return Angle.FromRadians(GameMath.Min(CharacterRotationForce.Radians * delta, maxRotationSpeed));
			}
			else
			{
				return Angle.FromRadians(GameMath.Max(CharacterRotationForce.Radians * delta, -maxRotationSpeed));
			}
		}

		private void ProvideCurrencies()
		{
			if (Profile == null)
			{
				return;
			}

			// The four currencies are read by key and passed to the bridge in this order.
			int Cash = Profile.GetCurrency("cash");
			int Coins = Profile.GetCurrency("coin");
			int CombatTokens = Profile.GetCurrency("CombatToken");
			int SponsorTokens = Profile.GetCurrency("SponsorToken");

			_bridge?.ProvideCurrencies(Cash, Coins, CombatTokens, SponsorTokens);
		}

		private void ProvidePlayerProgress()
		{
			DBMeta.Database database = GetDatabaseMeta();
			if (Profile == null || !DatabaseIsValid())
			{
				return;
			}

			UserInterface.BridgeTypes.LevelProgress characterSponsor;
			characterSponsor.level = 1;
			characterSponsor.progress = Profile.SponsorXp;
			characterSponsor.minimum = 0;
			characterSponsor.maximum = 0;

			// Each bar walks its ascending thresholds; for example thresholds 100, 250, 500 with
			// 300 progress give level 3, minimum 250 and maximum 500. Past the last threshold the
			// level is count plus one and the bar keeps the final range.
			for (int i = 0; i < database.m_sponsorLevelUps.Count; i++)
			{
				characterSponsor.minimum = characterSponsor.maximum;
				characterSponsor.maximum = database.m_sponsorLevelUps[i].m_requiredXp;
				if (characterSponsor.progress < characterSponsor.maximum)
				{
					break;
				}
				characterSponsor.level++;
			}

			// The sponsor and player levels are written back into the profile; the trophy level
			// only feeds the bar.
			Profile.SponsorLevel = characterSponsor.level;

			UserInterface.BridgeTypes.LevelProgress characterXP;
			characterXP.level = 1;
			characterXP.progress = Profile.Xp;
			characterXP.minimum = 0;
			characterXP.maximum = 0;

			for (int j = 0; j < database.m_playerLevelUps.Count; j++)
			{
				characterXP.minimum = characterXP.maximum;
				characterXP.maximum = database.m_playerLevelUps[j].m_requiredXp;
				if (characterXP.progress < characterXP.maximum)
				{
					break;
				}
				characterXP.level++;
			}

			Profile.Level = characterXP.level;

			UserInterface.BridgeTypes.LevelProgress characterTrophy;
			characterTrophy.level = 1;
			characterTrophy.progress = Profile.Trophies;
			characterTrophy.minimum = 0;
			characterTrophy.maximum = 0;

			for (int k = 0; k < database.m_leagueLevelUps.Count; k++)
			{
				characterTrophy.minimum = characterTrophy.maximum;
				characterTrophy.maximum = database.m_leagueLevelUps[k].m_requiredXp;
				if (characterTrophy.progress < characterTrophy.maximum)
				{
					break;
				}
				characterTrophy.level++;
			}

			_bridge?.ProvidePlayerProgress(characterXP, characterSponsor, characterTrophy);
		}

		private void ProvideProgress()
		{
			UserInterface.BridgeTypes.GameProgress GameProgress = new UserInterface.BridgeTypes.GameProgress(
				new UserInterface.BridgeTypes.LevelProgress(2, 100, 200, 150),
				new UserInterface.BridgeTypes.LevelProgress(2, 100, 200, 150),
				new UserInterface.BridgeTypes.LevelProgress(2, 100, 200, 150),
				50,
				40,
				100,
				110);

			GameProgress.softCurrencyAmount += 50;
			GameProgress.hardCurrencyAmount += 50;
			GameProgress.combatCurrencyAmount += 50;
			GameProgress.sponsorCurrencyAmount += 50;

			_bridge.ProvideProgress(GameProgress);
		}

		/// <summary>
		/// Gender and SkinTone come from slot 0 and fall back to Female and Light while that slot
		/// is empty.
		/// </summary>
		private DBGame.BodyPartGenders Gender => m_bodyPartArray.Count() > 0 && m_bodyPartArray[0] != null ? m_bodyPartArray[0].m_gender : DBGame.BodyPartGenders.Female;

		private DBGame.SkinTone SkinTone => m_bodyPartArray.Count() > 0 && m_bodyPartArray[0] != null ? m_bodyPartArray[0].m_skinTone : DBGame.SkinTone.Light;

		/// <summary>
		/// Lists parts of the requested type for the current gender and tone. A part is unlocked
		/// when D1 content is unlocked or it is a day-one part, otherwise it carries the seconds
		/// until rollover; the equipped index stays -1 when no listed part matches.
		/// </summary>
		private void ProvideBodyPartsData(DBGame.BodyPartTypes bodyPartType)
		{
			List<DBGame.BodyPart> bodyParts = CharacterDatabase.GetParts(World.GetDatabaseGame(), Gender, SkinTone, bodyPartType).ToList();
			List<UserInterface.BridgeTypes.BodyPartCard> cardList = new List<UserInterface.BridgeTypes.BodyPartCard>();
			int bodyPartEquippedIndex = -1;
			for (int i = 0; i < bodyParts.Count; i++)
			{
				var part = bodyParts[i];
				var isUnlocked = Profile.D1ContentUnlocked || part.m_dayOne;
				var unlockTime = isUnlocked ? 0 : (int)Profile.GetRemainingTimeToD1RetentionRollover().TotalSeconds;
				cardList.Add(new UserInterface.BridgeTypes.BodyPartCard(part, isUnlocked, unlockTime));
				// The slot for bodyPartType must be filled, since its name is read without a null
				// check.
				if (m_bodyPartArray[(int)bodyPartType].m_name == part.m_name)
				{
					bodyPartEquippedIndex = i;
				}
			}

			_bridge?.ProvideBodyPartsData(Gender, SkinTone, cardList, bodyPartEquippedIndex);
		}

		/// <summary>
		/// Resolves the item by name and returns null when the meta database lacks it; the upgrade
		/// cost is the first entry with matching level and rarity.
		/// </summary>
		private UserInterface.BridgeTypes.CardData? ConvertGearItemToCard(TORBELIXPlayerProfileComponent.GearItem gearItemInfo)
		{
			DBMeta.GearItem.ID result = default(DBMeta.GearItem.ID);
			var id = gearItemInfo.Id;
			var database = GetDatabaseMeta();
			if (database.Find(id, out result))
			{
				var gear = database.Get(result);
				var rarityUpgradeCost = database.m_gearRarityUpgradeCosts.FirstOrDefault(x => x.m_level == gearItemInfo.Level && x.m_type == gear.m_rarity);

				// Until the weapon gift is marked given, the third-gift item shows zero count and
				// level.
				int memeCount = Profile.FTUEWeaponGiven == false && database.m_globalGifts.m_thirdGift == id ? 0 : gearItemInfo.Quantity;
				int memeLevel = Profile.FTUEWeaponGiven == false && database.m_globalGifts.m_thirdGift == id ? 0 : gearItemInfo.Level;

				return new UserInterface.BridgeTypes.CardData(result, gear, rarityUpgradeCost, memeCount, memeLevel);
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// An unowned entry at level 0 and quantity 0, so database items the player lacks still
		/// render as cards.
		/// </summary>
		private UserInterface.BridgeTypes.CardData? ConvertGearDBItemToCard(string cardId)
		{
			TORBELIXPlayerProfileComponent.GearItem gearItemInfo = new TORBELIXPlayerProfileComponent.GearItem();
			gearItemInfo.Level = 0;
			gearItemInfo.Quantity = 0;
			gearItemInfo.Equipped = false;
			gearItemInfo.Id = cardId;

			return ConvertGearItemToCard(gearItemInfo);
		}

		private void ProvideGearData()
		{
			// INVENTORY CARDS
			if (Profile == null || !DatabaseIsValid())
			{
				return;
			}

			List<UserInterface.BridgeTypes.CardData> inventoryCards = new List<UserInterface.BridgeTypes.CardData>();
			var database = GetDatabaseMeta();

			// Inventory covers every database item except the null entry: owned unequipped items
			// with profile values and unowned items as zero cards; owned equipped items go to the
			// equipment list.
			foreach (var gear in database.m_gearItems)
			{
				if (gear.m_name != database.Get(database.m_globalNullEntries.m_nullGearItem).m_name)
				{
					if (Profile.Gear.ContainsKey(gear.m_name))
					{
						var gearItem = Profile.Gear[gear.m_name];
						if (gearItem.Equipped == false)
						{
							var card = ConvertGearItemToCard(gearItem);
							if (card.HasValue)
							{
								inventoryCards.Add(card.Value);
							}
						}
					}
					else
					{
						var card = ConvertGearDBItemToCard(gear.m_name);
						if (card.HasValue)
						{
							inventoryCards.Add(card.Value);
						}
					}
				}
			}

			// EQUIPMENT CARDS
			List<UserInterface.BridgeTypes.CardData> equipmentCards = new List<UserInterface.BridgeTypes.CardData>();

			foreach (var gearItem in Profile.Gear)
			{
				if (gearItem.Value.Equipped)
				{
					var card = ConvertGearItemToCard(gearItem.Value);
					if (card.HasValue)
					{
						equipmentCards.Add(card.Value);
					}
				}
			}

			_bridge?.ProvideInventoryCards(inventoryCards, equipmentCards, Profile.League);
		}

		/// <summary>
		/// Looks up the game item by meta name, then the detail record for the given level under
		/// its gear type, collecting stats with non-zero keys, their titles and the ability. With
		/// no match the details keep their defaults.
		/// </summary>
		private UserInterface.BridgeTypes.CardDetails GetGearDetails(DBMeta.GearItem.ID cardId, int cardLevel)
		{
			DatabaseGameComponent databaseGameComponent = World.GetDatabaseGameComponent();
			DBGame.Database databaseGame = databaseGameComponent.Database;
			DBMeta.Database databaseMetaData = GetDatabaseMeta();

			UserInterface.BridgeTypes.CardDetails card = new UserInterface.BridgeTypes.CardDetails();
			var gearItem = databaseMetaData.Get(cardId);
			DBGame.GearItemStatDetail.ID statId;
			DBGame.GearItemStatDetail statDetail;
			if (databaseGame.Find(gearItem.m_name, out DBGame.Item.ID itemID))
			{
				switch (gearItem.m_type)
				{
					case DBMeta.GearType.WEAPON:
						{
							if (databaseGame.Find(itemID, (uint)cardLevel, out DBGame.Weapon.ID cardDetailsId))
							{
								var stats = new List<UserInterface.BridgeTypes.CardStatistic>();
								var details = databaseGame.Get(cardDetailsId);
								// A zero key marks an empty stat slot, which is skipped.
								if (details.m_statKey0 != 0)
								{
									databaseGame.Find(details.m_statKey0, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey0, statDetail.m_title, details.m_statValue0));
								}
								if (details.m_statKey1 != 0)
								{
									databaseGame.Find(details.m_statKey1, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey1, statDetail.m_title, details.m_statValue1));
								}
								if (details.m_statKey2 != 0)
								{
									databaseGame.Find(details.m_statKey2, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey2, statDetail.m_title, details.m_statValue2));
								}
								if (details.m_statKey3 != 0)
								{
									databaseGame.Find(details.m_statKey3, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey3, statDetail.m_title, details.m_statValue3));
								}
								if (details.m_statKey4 != 0)
								{
									databaseGame.Find(details.m_statKey4, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey4, statDetail.m_title, details.m_statValue4));
								}
								var ability = databaseGame.Get(details.m_ability);
								card.ability = ability;
								card.stats = stats;
							}
							break;
						}
					case DBMeta.GearType.SHIELD:
						{
							if (databaseGame.Find(itemID, (uint)cardLevel, out DBGame.EquipmentItem.ID cardDetailsId))
							{
								var stats = new List<UserInterface.BridgeTypes.CardStatistic>();
								var details = databaseGame.Get(cardDetailsId);
								if (details.m_statKey0 != 0)
								{
									databaseGame.Find(details.m_statKey0, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey0, statDetail.m_title, details.m_statValue0));
								}
								if (details.m_statKey1 != 0)
								{
									databaseGame.Find(details.m_statKey1, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey1, statDetail.m_title, details.m_statValue1));
								}
								if (details.m_statKey2 != 0)
								{
									databaseGame.Find(details.m_statKey2, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey2, statDetail.m_title, details.m_statValue2));
								}
								if (details.m_statKey3 != 0)
								{
									databaseGame.Find(details.m_statKey3, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey3, statDetail.m_title, details.m_statValue3));
								}
								if (details.m_statKey4 != 0)
								{
									databaseGame.Find(details.m_statKey4, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey4, statDetail.m_title, details.m_statValue4));
								}
								var ability = databaseGame.Get(details.m_ability);
								card.ability = ability;
								card.stats = stats;
							}
							break;
						}
					case DBMeta.GearType.CONSUMABLE:
						{
							if (databaseGame.Find(itemID, (uint)cardLevel, out DBGame.Consumable.ID cardDetailsId))
							{
								var stats = new List<UserInterface.BridgeTypes.CardStatistic>();
								var details = databaseGame.Get(cardDetailsId);
								if (details.m_statKey0 != 0)
								{
									databaseGame.Find(details.m_statKey0, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey0, statDetail.m_title, details.m_statValue0));
								}
								if (details.m_statKey1 != 0)
								{
									databaseGame.Find(details.m_statKey1, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey1, statDetail.m_title, details.m_statValue1));
								}
								if (details.m_statKey2 != 0)
								{
									databaseGame.Find(details.m_statKey2, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey2, statDetail.m_title, details.m_statValue2));
								}
								if (details.m_statKey3 != 0)
								{
									databaseGame.Find(details.m_statKey3, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey3, statDetail.m_title, details.m_statValue3));
								}
								if (details.m_statKey4 != 0)
								{
									databaseGame.Find(details.m_statKey4, out statId);
									statDetail = databaseGame.Get(statId);
									stats.Add(new UserInterface.BridgeTypes.CardStatistic(details.m_statKey4, statDetail.m_title, details.m_statValue4));
								}
								var ability = databaseGame.Get(details.m_ability);
								card.ability = ability;
								card.stats = stats;
							}
							break;
						}
				}
			}

			return card;
		}

		private void ProvideGearDetails(DBMeta.GearItem.ID cardId, int cardLevel)
		{
			if (DatabaseIsValid())
			{
				// Details are built only when DatabaseIsValid.
				_bridge.ProvideCardDetails(GetGearDetails(cardId, cardLevel));
			}
		}

		private void ProvideGearComparison(DBMeta.GearItem.ID firstCardId, int firstCardLevel, DBMeta.GearItem.ID secondCardId, int secondCardLevel)
		{
			if (DatabaseIsValid())
			{
				// Both cards are resolved independently at their own levels.
				_bridge.ProvideCardComparison(GetGearDetails(firstCardId, firstCardLevel), GetGearDetails(secondCardId, secondCardLevel));
			}
		}

		/// <summary>
		/// Builds parallel lists of cards and quantities for the chest's items plus its "coin"
		/// amount, then starts collection.
		/// </summary>
		private void ChestOpeningRequested(string chestId)
		{
			List<UserInterface.BridgeTypes.CardData> Cards = new List<UserInterface.BridgeTypes.CardData>();
			List<int> Quantities = new List<int>();
			int Coins = 0;

			var chest = Profile.BattleRewardChests.Find(x => x.Id == chestId);
			if (chest != null)
			{
				foreach (var item in chest.Items)
				{
					// The dictionary key is copied into each item's Id so it can be matched
					// against owned gear.
					item.Value.Id = item.Key;
					Quantities.Add(item.Value.Quantity);
					var gear = Profile.Gear.FirstOrDefault(X => X.Value.Id == item.Value.Id).Value;

					UserInterface.BridgeTypes.CardData? card;
					if (gear != null)
					{
						card = ConvertGearItemToCard(gear);
					}
					else
					{
						// For an unowned item, the chest's own entry gets Quantity 0 before
						// conversion; its quantity was already added to Quantities.
						var chestItem = item.Value;
						chestItem.Quantity = 0;
						card = ConvertGearItemToCard(chestItem);
					}

					if (card.HasValue)
					{
						Cards.Add(card.Value);
					}
				}

				if (chest.Coins.ContainsKey("coin"))
				{
					Coins = chest.Coins["coin"];
				}

				// now that the content is displayed, the user should be able to collect the chest
				CollectChestRewards(chestId);
			}

			_bridge?.ProvideChestContents(Cards, Quantities, Coins);
		}

		private void ChangeChestToDelivered(string chestId)
		{
			SetChestAsDelivered(chestId);
		}

		[ClientRequest]
		private void UpdateChest(string chestId, DateTime serverNow)
		{
			// State changes apply wherever this runs: an UNLOCKING chest whose time has passed
			// becomes UNLOCKED, and a WAITING chest with a type has it cleared. Only the remote
			// end saves.
			bool remote = RemoteCall().InvokeAndIsRemoteEnd(chestId, serverNow);
			var chest = Profile.BattleRewardChests.Find(x => x.Id == chestId);
			if (chest.State == DBMeta.ChestState.UNLOCKING)
			{
				if (chest.TimeUnlocked <= serverNow)
				{
					chest.State = DBMeta.ChestState.UNLOCKED;
					var reward = Profile.GetChestByType(chest.ChestType);
					if (remote)
					{
						Profile.SaveProfile(CancellationToken).FireAndForgetTask();
					}
				}
			}
			else if (chest.State == DBMeta.ChestState.WAITING && !string.IsNullOrEmpty(chest.ChestType))
			{
				chest.ChestType = String.Empty;
				if (remote)
				{
					Profile.SaveProfile(CancellationToken).FireAndForgetTask();
				}
			}
		}

		private void ProvideChestData()
		{
			if (Profile == null || !DatabaseIsValid())
			{
				return;
			}

			// Each profile slot yields one entry, including empty placeholders for null chests and
			// unknown types, so positions line up with the profile's list.
			List<UserInterface.BridgeTypes.ChestData> data = new List<UserInterface.BridgeTypes.ChestData>();
			DateTime serverNow = federationTimeComponent.CurrentServerTimeUTC;
			foreach (var chest in Profile.BattleRewardChests)
			{
				if (chest == null)
				{
					data.Add(new UserInterface.BridgeTypes.ChestData());
					continue;
				}

				var dbChest = Profile.GetChestByType(chest.ChestType);
				// Updated before its state is read, so an expired timer is reported as UNLOCKED
				// and never with negative time.
				UpdateChest(chest.Id, serverNow);

				if (dbChest != null)
				{
					// Unlocking chests show remaining seconds; others show the database's full
					// unlock time.
					if (chest.State == DBMeta.ChestState.UNLOCKING)
					{
						var numSecondsLeft = chest.TimeUnlocked - serverNow;
						data.Add(new UserInterface.BridgeTypes.ChestData(chest.Id, (uint)numSecondsLeft.TotalSeconds, chest.State, dbChest.m_type));
					}
					else
					{
						data.Add(new UserInterface.BridgeTypes.ChestData(chest.Id, (uint)dbChest.m_unlockTime, chest.State, dbChest.m_type));

					}
				}
				else
				{
					data.Add(new UserInterface.BridgeTypes.ChestData());
				}
			}
			_bridge?.ProvideChests(data);
		}

		[ClientRequest]
		private void SetChestAsInspected(string chestId)
		{
			// COLLECTED becomes INACTIVE wherever this runs; only the remote end saves.
			var chest = Profile.BattleRewardChests.First(x => x.Id == chestId);
			if (chest != null && chest.State == DBMeta.ChestState.COLLECTED)
			{
				chest.State = DBMeta.ChestState.INACTIVE;
				if (RemoteCall().InvokeAndIsRemoteEnd(chestId))
				{
					Profile.SaveProfile(CancellationToken).FireAndForgetTask();
				}
			}
		}

		[ClientRequest]
		private void SetChestAsDelivered(string chestId)
		{
			// DELIVERED becomes COLLECTED when the UI confirms delivery; only the remote end
			// saves.
			var chest = Profile.BattleRewardChests.First(x => x.Id == chestId);
			if (chest != null && chest.State == DBMeta.ChestState.DELIVERED)
			{
				chest.State = DBMeta.ChestState.COLLECTED;
				if (RemoteCall().InvokeAndIsRemoteEnd(chestId))
				{
					Profile.SaveProfile(CancellationToken).FireAndForgetTask();
				}
			}
		}

		private void HandleCharacterTorque()
		{
			// Applies this frame's spin, then moves it toward zero by CharacterTorqueDamp times
			// frame time without crossing zero. Example: 10 rad/s at 60 fps turns about 0.167
			// radians and drops to about 9.16.
			var torqueRotation = Angle.FromRadians(characterTorqueYaw.Radians * World.DeltaTime.Seconds);
			PlayerVisualObject.LocalRotation *= Quaternion.FromYawPitch(torqueRotation, Angle.Zero);
			if (characterTorqueYaw.Radians > 0)
			{
				float newAngle = characterTorqueYaw.Radians - (CharacterTorqueDamp.Radians * World.DeltaTime.Seconds);
				characterTorqueYaw = Angle.FromRadians(GameMath.Max(newAngle, 0.0f));
			}
			else
			{
				float newAngle = characterTorqueYaw.Radians + (CharacterTorqueDamp.Radians * World.DeltaTime.Seconds);
				characterTorqueYaw = Angle.FromRadians(GameMath.Min(newAngle, 0.0f));
			}
		}

		private void HandleCharacterDragging()
		{
			dragDelta = Vector2.Zero;
		}

		private void HandleCharacterReset()
		{
			// Turns at most CharacterResetRotationSpeed times frame time toward identity; once
			// exactly at identity the state returns to Free.
			var currentEuler = PlayerVisualObject.LocalRotation.ToEulerRad();
			PlayerVisualObject.LocalRotation = Quaternion.RotateTowards(
				PlayerVisualObject.LocalRotation,
				Quaternion.Identity,
				CharacterResetRotationSpeed * World.DeltaTime.Seconds);
			if (PlayerVisualObject.LocalRotation == Quaternion.Identity)
			{
				characterRotationState = CharacterRotationState.Free;
			}
		}

		private void HandleCharacterRotationAutoResetTimer()
		{
			// Counts down only while spin is exactly zero, which the clamps in
			// HandleCharacterTorque reach.
			if (characterTorqueYaw == Angle.Zero)
			{
				characterRotationAutoResetTimer -= World.DeltaTime.Seconds;
				if (characterRotationAutoResetTimer <= 0.0f)
				{
					characterRotationState = CharacterRotationState.Resetting;
				}
			}
		}

		private void ClosedCharacterMenu()
		{
			// When enabled, leaving the menu drops any spin and starts a reset.
			if (CharacterResetRotationWhenExitingMenu)
			{
				characterTorqueYaw = Angle.Zero;
				characterRotationState = CharacterRotationState.Resetting;
			}
		}

		/// <summary>
		/// Null until the fetch succeeds; this decides whether ProvideGameInfo sends data or starts
		/// a fetch.
		/// </summary>
		private string _alias;
		/// <summary>
		/// Requests an alias until one arrives, retrying on cancellation or timeout and rethrowing
		/// any other exception; the request uses CancellationToken.None, so the given token only
		/// stops the final callback.
		/// </summary>
		private async Task GetAliasFromServer(System.Threading.CancellationToken cancellationToken)
		{
			var session = World.GetClient().Session();
			if (session != null)
			{
				CancellationToken ct = CancellationToken.None;
				while (_alias == null)
				{
					try
					{
						_alias = await session.CreateAlias(ct);
						Stats.Instance.Log($"Alias: {_alias}", "alias");
					}
					catch (Exception exc)
					{
						if (exc is OnlineRequestCanceledException ||
							exc is OnlineRequestTimeout)
						{
							// Retry
						}
						else
						{
							throw;
						}
					}
				}

				if (!cancellationToken.IsCancellationRequested)
				{
					// Posting through World.Context runs ProvideGameInfo on the world's context
					// rather than on the task continuation.
					World.Context.Post(obj => ProvideGameInfo(), null);
				}
			}
		}

		private void ProvideGameInfo()
		{
			if (_alias != null)
			{
				// Sends the build, datacenter name and alias once the alias is known; otherwise
				// the fetch calls back here on success.
				_bridge.ProvideGameInfo(
					Game.Version.Build,
					World.GetAuthentication().Session.Federation.DatacenterName,
					_alias);
			}
			else
			{
				GetAliasFromServer(CancellationToken).FireAndForgetTask();
			}
		}

		private void ProvideGifts()
		{
			if (Profile == null)
			{
				return;
			}

			var database = GetDatabaseMeta();

			var databaseGame = World.GetDatabaseGame();
			DBGame.BodyPart firstGift = null;
			DBGame.BodyPart secondGift = null;
			DBGame.Item thirdGift = null;
			UserInterface.BridgeTypes.CardData? thirdGiftCard = null;

			// Each gift is looked up by the name stored in the meta database and stays null when
			// absent.
			if (databaseGame.Find(database.m_globalGifts.m_firstGift, out DBGame.BodyPart.ID firstGiftKey))
			{
				firstGift = databaseGame.Get(firstGiftKey);
			}

			if (databaseGame.Find(database.m_globalGifts.m_secondGift, out DBGame.BodyPart.ID secondGiftKey))
			{
				secondGift = databaseGame.Get(secondGiftKey);
			}

			if (databaseGame.Find(database.m_globalGifts.m_thirdGift, out DBGame.Item.ID thirdGiftKey))
			{
				thirdGift = databaseGame.Get(thirdGiftKey);
				thirdGiftCard = ConvertGearDBItemToCard(thirdGift.m_name);
			}

			// The first pending stage wins: 0 for the first reward, 1 for the second, 2 for the
			// weapon, and -1 when none is pending.
			int giftId = -1;
			if (Profile.FTUEFinishedFirstBattle && !Profile.FTUEFirstRewardGiven)
			{
				giftId = 0;
			}
			else if (Profile.FTUEOpenedStarterChest && !Profile.FTUESecondRewardGiven)
			{
				giftId = 1;
			}
			else if (Profile.FTUEFinishedSecondBattle && !Profile.FTUEWeaponGiven)
			{
				giftId = 2;
			}

			_bridge.ProvideGifts(firstGift, secondGift, thirdGiftCard.Value, giftId);
		}

	}
}
