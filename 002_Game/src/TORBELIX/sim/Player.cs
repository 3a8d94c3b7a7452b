/*
 * Runs one player character in the simulation. It keeps replicated gameplay values such as health,
 * ranges, truce, body parts and interaction state; their setters go through NotifySet and react
 * only when it reports a change. OnCreate attaches the physics capsule, the movement state machine
 * with its states and sync objects, equipment, effects and indicators. OnUpdate and
 * OnConstantUpdate then hand per-tick work to the phase state machine. Health reaching zero calls
 * OnDeath, which shuts the capsule off, raises Died and starts a timed death effect that later
 * hides the character. Matching the object name against the client credential separates the local
 * player from remote ones, and that choice steers audio, HUD, orientation and controller setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game;
using Game.Components.Online.OptionalSynchronization;
using Game.Components.Sim;
using Game.Components.Sim.Character.CharacterPhaseStateMachine;
using Game.Components.Sim.Character.MovementStateMachiene;
using Game.Components.Sim.HudIndicators;
using Game.Components.Sim.Projectiles;
using Ixtarex.Components.Utils;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.VSS;
using TORBELIX.sim.CharacterRender;
using TORBELIX.sim.DynamicEnvironment;
using UserInterface;
using UserInterface.BridgeTypes;
using MessageData = UserInterface.BridgeTypes.MessageData;

using PhysX = Ixtarex.Engine.PhysX;
using SoundEffects = UserInterface.AudioTypes.SoundEffects;

namespace TORBELIX.sim
{
    /// <summary>
    /// A sealed component hosted on a GameObject. The constructor creates the orb collection,
    /// OnCreate attaches every helper component, and OnStart/OnStop wire the HUD and audio hooks
    /// only for the local player. Many interface members are implemented further down, such as the
    /// camera focus members and the IControllable movement setters.
    /// </summary>
    public sealed class Player : SpatialObject, TORBELIX.sim.Interactables.IInteractingActor, ITarget, ISpatial, ISimObject, Game.Components.Sim.ZipLines.IZiplineUser, Game.Components.Online.INetworkAuthorityDefiner, IControllable, GameCameraComponent.ICameraFocus, ISettableVisiblity, IMovementBuffDefinier
    {
        public delegate void MovementStateTypeChangedDelegate(DBGame.MovementStateType newMovementState);

        public delegate void InteractingDelegate(InteractionType interacting);

        /// <summary>
        /// Triggers after the HEO orbs have been reset back to their levels at the
        /// start of the game as the result of death.
        /// </summary>
        public delegate void OrbsResetDelegate(Player player);

        /// <summary>
        /// Triggers when the player's target is changed.
        /// </summary>
        public delegate void PlayerTargetChangedDelegate(ITarget oldTarget, ITarget newTarget);

        /// <summary>
        /// Triggers when the player's special ability state has changed.
        /// </summary>
        public delegate void SpecialAbilityStateChangedDelegate(EquipmentComponent.AbilitySlot slot, EquipmentComponent.AbilityState newSpecialAbilityState);

        /// <summary>
        /// Triggers when the player's bot flag is set.
        /// </summary>
        public delegate void IsBotSetDelegate(Player player, bool value);

        /// <summary>
        /// Triggers when the player(s) truce mode state has changed.
        /// </summary>
        public event Action<bool> OnTruceModeChanged;

        /// <summary>
        /// The offset between the Player's mesh bottom and the Player's middle point
        /// </summary>
        public static Vector3 MID_POINT_OFFSET => new Vector3(0f, 1f, 0f);

        /// <summary>
        /// Raised only by OnDeath, carrying the last damage source recorded by ApplyDamage. Clients
        /// subscribe OnDead in OnStart for death audio, and OnCreate subscribes the drone manager
        /// when one exists.
        /// </summary>
        public event DeathDelegate Died;
        /// <summary>
        /// Raised inside SignalHealthEquipmentEffectsAndOrbsReset after
        /// ResetHealthEquipmentEffectsAndOrbs has restored health, removed effects and equipment
        /// and reset the orbs.
        /// </summary>
        public event OrbsResetDelegate OnHealthEquipmentEffectsAndOrbsResetOnOrbsReset;
        /// <summary>
        /// Re-raised from the equipment component's weapon change. UpdateVisuals also raises it
        /// with a null old weapon so listeners can refresh to the current weapon.
        /// </summary>
        public event EquipmentComponent.WeaponChangedDelegate OnPlayerWeaponChanged;
        /// <summary>
        /// Raised by SetTarget, DoSetTarget and UpdateTarget. The Target setter itself never raises
        /// it, and Target_OnDestroyed clears the target without raising it.
        /// </summary>
        public event PlayerTargetChangedDelegate OnPlayerTargetChanged;
        /// <summary>
        /// Raised at the end of the CurrentServerInteractingState setter, after the joystick and
        /// HUD reactions and the local-state mirror have run.
        /// </summary>
        public event InteractingDelegate OnInteracting;
        /// <summary>
        /// Raised through the AnimGraphMovementStateType setter, which MovementStateChangeHandler
        /// calls only when the state key actually differs.
        /// </summary>
        public event MovementStateTypeChangedDelegate OnMovementStateTypeChanged;
        /// <summary>
        /// Raised by UpdateAnimation_SpecialAbilityState. For the local player OnStart subscribes
        /// OnAbilityStateChanged, which plays a recharge-complete sound.
        /// </summary>
        public event SpecialAbilityStateChangedDelegate OnSpecialAbilityStateChanged;
        /// <summary>
        /// Raised by the Health setter with the old and new health. OnDamagedSound treats a
        /// negative Delta as damage taken.
        /// </summary>
        public event EventHandler<OnDamagedEventArgs> OnDamaged;
        /// <summary>
        /// Raised from OnDestroy so any other object holding this player as a target can drop the
        /// reference, for example through Target_OnDestroyed.
        /// </summary>
        public event TargetDestroyedDelegate OnTargetDestroyed;
        /// <summary>
        /// Raised on every IsBot assignment, including one that does not change the value.
        /// </summary>
        public event IsBotSetDelegate IsBotSet;
        /// <summary>
        /// Backing flag for Autoplay. Change it only through the property so that the controllers
        /// are swapped.
        /// </summary>
        private bool autoplay = false;

        /// <summary>
        /// Health is not zero
        /// </summary>
        public bool IsAlive => Health > 0;

        /// <summary>
        /// Set by ApplyDamage only for positive damage that has a source, and passed to Died by
        /// OnDeath. It is never cleared, so a later sourceless hit such as EnvironmentInstantKill
        /// reports the earlier source.
        /// </summary>
        private DamageSource? lastDamageSource = null;
        private Game.GameplaySessionComponent gameplay;
        private Game.PlayerManagerComponent playerManager;
        private LineOfSightManagerComponent losManager;
        private Game.AmbienceManagerComponent ambienceManager;
        private MovementStateVisuals movementStateVisuals;
        /// <summary>
        /// Death effect object, spawned on the first constant tick after OnDeath. OnConstantUpdate
        /// sets it back to null once the hide time is reached.
        /// </summary>
        private GameObject deathVFX;
        /// <summary>
        /// Accumulates ConstantDeltaTime while deathTimerActive is set. OnDeath resets it to zero.
        /// </summary>
        private Time deathVFXTimer;
        private CombatTracker combatTracker;
        /// <summary>
        /// Audio state names filled in OnCreate for the local player only. On other players they
        /// stay null and are only posted from local-only paths.
        /// </summary>
        private string playerStateIdle;
        private string playerStateCombat;
        /// <summary>
        /// Tracks whether ToggleInvincibility has added the invincible effect group. The handle
        /// below is valid only while this is true.
        /// </summary>
        private bool invincibilityEnabled;
        private EffectManagerComponent.EffectGroupHandle invincibilityEffectHandle;
        /// <summary>
        /// Set by OnDeath and cleared by OnConstantUpdate once the character mesh has been hidden.
        /// </summary>
        private bool deathTimerActive = false;
        private AudioControlComponent globalAudio = null;
        /// <summary>
        /// Weapon ID for fists, resolved lazily by PlayDamageSound. A value of 0 means it has not
        /// been resolved yet.
        /// </summary>
        private DBGame.Weapon.ID fistsWeaponId;
        private Rect m_mapBounds; // Relative X,Z coordinates
        /// <summary>
        /// Backing field for LocalPlayerInSafeZone. Only a change of value triggers ambience
        /// sounds.
        /// </summary>
        private bool localPlayerInSafeZone;

        public AudioControlComponent GlobalAudio
        {
            get { return globalAudio; }
        }

        /// <summary>
        /// The setter also copies the rectangle into the movement state machine's shared data so
        /// that the movement states see the same bounds. It therefore needs m_movementStateMachine
        /// to exist, which is why OnCreate assigns MapBounds only after creating the state machine.
        /// </summary>
        public Rect MapBounds
        {
            get { return m_mapBounds; }
            set
            {
                m_mapBounds = value;
                m_movementStateMachine.m_stateSharedData.m_mapBounds = value;
            }
        }

        /// <summary>
        /// Current target. Assign it through the Target property so the OnTargetDestroyed
        /// subscription moves with it.
        /// </summary>
        private ITarget target;
        /// <summary>
        /// True after an explicit SetTarget or DoSetTarget. While it is set and the target is
        /// alive, UpdateTarget keeps that target instead of picking the nearest one.
        /// </summary>
        private bool manualTargeting;

        /// <summary>
        /// True when this object's name equals the client session credential. On a machine with no
        /// client or session the left side becomes null, so the result is false for any non-null
        /// name.
        /// </summary>
        public bool IsLocalPlayer
        {
            get { return (World.GetClient()?.Session()?.Credential.FormattedCredential ==
                          this.ID); }
        }

        /// <summary>
        /// Acts only on an actual change. Entering plays the safe-zone mood and ambience; leaving
        /// plays the ROD ambience.
        /// </summary>
        public bool LocalPlayerInSafeZone
        {
            get { return localPlayerInSafeZone; }
            set
            {
                if (localPlayerInSafeZone != value)
                {
                    localPlayerInSafeZone = value;

                    if (value == true)
                    {
                        PlaySoundsInSafeZone();
                    }
                    else
                    {
                        // Get out of safe zone with game ambience sound still active
                        PlaySoundsInROD();
                    }
                }
            }
        }

        /// <summary>
        /// Assigning the same instance does nothing, which prevents double subscription. For a new
        /// component, the three handlers are attached to it first and then removed from the
        /// previous one. Removal with fresh delegate instances works because delegates to the same
        /// target and method compare equal.
        /// </summary>
        public EquipmentComponent EquipmentComponent
        {
            get { return equipmentComponent; }
            private set
            {
                if (equipmentComponent != value)
                {
                    if (value != null)
                    {
                        value.OnPlayerWeaponChanged +=
                            new EquipmentComponent.WeaponChangedDelegate(OnEquipmentComponentWeaponChanged);
                        value.OnPlayerEquipmentChanged +=
                            new EquipmentComponent.EquipmentChangedDelegate(OnPlayerEquipmentChanged);
                        value.OnPlayerConsumableChanged +=
                            new EquipmentComponent.ConsumableChangedDelegate(OnPlayerConsumableChanged);
                    }

                    if (equipmentComponent != null)
                    {
                        equipmentComponent.OnPlayerWeaponChanged -=
                            new EquipmentComponent.WeaponChangedDelegate(OnEquipmentComponentWeaponChanged);
                        equipmentComponent.OnPlayerEquipmentChanged -=
                            new EquipmentComponent.EquipmentChangedDelegate(OnPlayerEquipmentChanged);
                        equipmentComponent.OnPlayerConsumableChanged -=
                            new EquipmentComponent.ConsumableChangedDelegate(OnPlayerConsumableChanged);
                    }

                    equipmentComponent = value;
                }
            }
        }

        public EffectManagerComponent EffectsComponent { get { return effectsManager; } }

        public Game.Components.Sim.CharacterDroneManager DroneManager { get { return this.droneManager; } }

        /// <summary>
        /// Moves the OnTargetDestroyed subscription from the old target to the new one, so only the
        /// current target can clear this player's reference when it is destroyed. It raises no
        /// change event itself.
        /// </summary>
        public ITarget Target
        {
            get { return target; }
            private set
            {
                if (target != null) {
                    target.OnTargetDestroyed -= Target_OnDestroyed;
                }
                target = value;
                if (target != null) {
                    target.OnTargetDestroyed += Target_OnDestroyed;
                }
            }
        }

        /// <summary>
        /// Always true. Every HasAuthority check in this class (StartJump, DoJumpPad,
        /// ConstantUpdateOnAlive, the movement setters) therefore passes on all machines.
        /// </summary>
        public bool HasAuthority
        {
            get { return true; }
        }
        /// <summary>
        /// Blocks auto-fire while any server-confirmed interaction is active. The local prediction
        /// does not affect it.
        /// </summary>
        public bool CanAutoFire
        {
            get
            {
                return IsInteractingServer == false;
            }
        }

        public bool ManualTargeting
        {
            get { return manualTargeting; }
        }

        /// <summary>
        /// On clients, m_position_interpolation exists, and the smoothed mesh position is used so
        /// the camera follows what is rendered. On the server, the raw GameObject position is used.
        /// The database focal offset is added to either. For example, feet at (10, 0, 5) with an
        /// offset of (0, 1.2, 0) give (10, 1.2, 5).
        /// </summary>
        public Vector3 FocalPoint
        {
            get
            {
                Vector3 feetPos = Vector3.Zero;
                if (m_position_interpolation != null)
                {
                    feetPos = m_position_interpolation.GameObject.WorldPosition;
                }
                else
                {
                    feetPos = GameObject.WorldPosition;
                }

                DBGame.Database db = World.GetDatabaseGame();
                Vector3 focalOffset = Game.Utils.DatabaseUtils.ToVector(
                    db.Get(db.m_globalPlayerOffsets.m_focalPoint)
                );
                return feetPos + focalOffset;
            }
        }

        /// <summary>
        /// Outside Victory this is the plain player camera offset. In Victory it blends toward the
        /// offset plus m_cameraEndOffset over m_cameraEndLerpTime. With the field defaults (-1.5
        /// and 6 on Y, 0.4 s), 0.2 s into Victory gives a blend of 0.5 and a Y of 1.5. From 0.4 s
        /// on, the clamp holds Y at 4.5.
        /// </summary>
        Vector3 GameCameraComponent.ICameraFocus.FocalOffset
        {
            get
            {
                if (m_movementStateMachine != null && m_movementStateMachine.CurrentStateKey == DBGame.MovementStateType.Victory)
                {
                    Time victoryTime = World.TotalTime - m_victoryState.m_timeOfStateEnter;
                    float lerpAfterEnd = GameMath.Clamp01((float)(victoryTime / m_cameraEndLerpTime));
                    return Vector3.Lerp(m_playerCameraOffset, m_cameraEndOffset + m_playerCameraOffset, lerpAfterEnd);
                }
                else
                {
                    return m_playerCameraOffset;
                }
            }
        }

        /// <summary>
        /// Defaults only. OnCreate replaces this and the end offset and lerp time with values from
        /// the player config.
        /// </summary>
        private Vector3 m_playerCameraOffset = new Vector3(0, -1.5f, 0);

        private float m_GameStartDistanceGain = 1.0f;
        /// <summary>
        /// Makes the first DistanceGain read return the game-start gain. OnCreate resets it to
        /// false.
        /// </summary>
        private bool m_hasStartCameraDistApplied = false;

        private Vector3 m_cameraEndOffset = new Vector3(0, 6f, 0);
        private Time m_cameraEndLerpTime = Time.FromSeconds(0.4f);

        ///<summary>
        ///Positive values for gaining distance on camera, negative for zooming.
        ///</summary>
        float GameCameraComponent.ICameraFocus.DistanceGain
        {
            get
            {
                if (!m_hasStartCameraDistApplied)
                {
                    m_hasStartCameraDistApplied = true;
                    return m_GameStartDistanceGain;
                }

                switch (currentServerInteractingState.type)
                {
                    case InteractionType.Chest: 
                        return OpeningChestCameraDistanceGain;
                    default:
                        break;
                }

                switch (m_movementStateMachine.CurrentStateKey)
                {
                    case DBGame.MovementStateType.GrindRail: 
                        return GrindRailCameraDistanceGain;
                    default:
                        break;
                }

                return -equipmentComponent.EquippedWeapon.WeaponDetail.m_cameraZoom;
            }
        }

        /// <summary>
        /// These six camera values are overwritten from the player config in OnCreate. The
        /// initializers matter only before that.
        /// </summary>
        public float OpeningChestCameraDistanceGain { get; set; } = 0f;
        public float OpeningChestCameraDistanceLerpInTime { get; set; } = 1f;
        public float OpeningChestCameraDistanceLerpOutTime { get; set; } = 1f;

        public float GrindRailCameraDistanceGain { get; set; } = 0f;
        public float GrindRailCameraDistanceLerpInTime { get; set; } = 1f;
        public float GrindRailCameraDistanceLerpOutTime { get; set; } = 1f;


        /// <summary>
        /// Reads the tracker updated each constant tick. When the current interaction is a chest or
        /// the current movement is the grind rail, the lerp-in time is used. Otherwise the previous
        /// entry is checked for the matching lerp-out time, and 1 s is the fallback. A current
        /// interaction of another type falls through to the previous-entry check.
        /// </summary>
        float GameCameraComponent.ICameraFocus.DistanceGainTime
        {
            get
            {

                if (interactionMovementState.CurrentIsInteraction)
                {
                    switch (interactionMovementState.CurrentInteractionType) {

                        case InteractionType.Chest:
                            return OpeningChestCameraDistanceLerpInTime;
                    }
                }
                else
                {
                    switch (interactionMovementState.CurrentMovementStateType)
                    {
                        case DBGame.MovementStateType.GrindRail:
                            return GrindRailCameraDistanceLerpInTime;
                    }
                }
                
                if (interactionMovementState.PreviousIsInteraction)
                {
                     switch (interactionMovementState.PreviousInteractionType) {

                        case InteractionType.Chest:
                            return OpeningChestCameraDistanceLerpOutTime;
                    }
                }
                else
                {
                    switch (interactionMovementState.PreviousMovementStateType)
                    {
                        case DBGame.MovementStateType.GrindRail:
                            return GrindRailCameraDistanceLerpOutTime;
                    }
                }

                return 1.0f;
            }
        }

        /// <summary>
        /// Delegates to the movement state machine, so it is valid only after OnCreate has created
        /// it.
        /// </summary>
        bool GameCameraComponent.ICameraFocus.Grounded => m_movementStateMachine.IsGrounded;

        /// <summary>
        /// Plain float division. Before OnStart sets MaxHealth it is 0, which yields NaN or
        /// infinity rather than an exception.
        /// </summary>
        public float HealthFraction => Health / MaxHealth;

        /// <summary>
        /// Acts only on a change. It swaps the controller components through UpdateControllers and,
        /// when turning autoplay on, sets FedID to "BOT". Turning autoplay off leaves FedID as it
        /// was.
        /// </summary>
        public bool Autoplay
        {
            get
            {
                return autoplay;
            }
            set
            {
                if (value != autoplay)
                {
                    autoplay = value;
                    UpdateControllers();
                    if (autoplay)
                    {
                        FedID = "BOT";
                    }
                }
            }
        }

        private bool isBot = false;

        /// <summary>
        /// No change check, so IsBotSet fires on every assignment, including repeats of the same
        /// value.
        /// </summary>
        public bool IsBot
        {
            get { return isBot; }
            set
            {
                isBot = value;
                IsBotSet?.Invoke(this, value);
            }
        }

        // Condition for using zipline/jetboot
        public bool CanUseTransportModes(Vector3 _triggerPos)
        {
            if (!Autoplay) //User is not controlled by bot, can always use transport mode
            {
                return true;
            }
            else
            {
                // An autoplaying player may use a zipline or jetboot only when its bot controller
                // reports heading toward the trigger. A player in autoplay without a bot
                // controller is refused.
                BotPlayerController botController = this.GameObject.GetComponent<BotPlayerController>();
                if (botController != null)
                {
                    return botController.IsHeadingTowardMovementMethodTrigger(_triggerPos);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// UpdateControllers passes the Normal and Beginner behaviours to
        /// BotPlayerController.ConfigureBot.
        /// </summary>
        public DBGame.AIBehaviours BotBehaviourTypeNormal { get; set; }

        public DBGame.AIBehaviours BotBehaviourTypeBeginner { get; set; }

        public DBGame.AIBehaviours BotBehaviourType { get; set; }

        /// <summary>
        /// Changing the list re-applies the body parts to the mesh. When it is set from the
        /// constructor, playerVisualMesh does not exist yet and UpdateVisuals does nothing, so
        /// OnCreate calls UpdateVisuals again at its end.
        /// </summary>
        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public List<DBGame.BodyPart> BodyParts
        {
            get { return bodyParts; }
            private set
            {
                if (NotifySet(ref bodyParts, value, nameof(BodyParts)))
                {
                    UpdateVisuals(value);
                }
            }
        }

        private List<DBGame.BodyPart> bodyParts;

        /// <summary>
        /// The body runs when InvokeAndIsRemoteEnd returns true or the player is autoplaying. It
        /// starts either the intro animation or Idle, enables the state machine that OnCreate
        /// disabled, refreshes visibility, and then drops the player onto the ground at the
        /// position.
        /// </summary>
        [RemoteServerClient]
        public void BetaHackSpawnPlayer(Vector2 position, bool playIntroAnimation)
        {
            if (this.RemoteCall()
                .InvokeAndIsRemoteEnd(position, playIntroAnimation)
                || Autoplay)
            {
                if (playIntroAnimation)
                {
                    playerVisualMesh?.PlayIntro();
                }
                else
                {
                    m_movementStateMachine.ChangeState(DBGame.MovementStateType.Idle);
                }

                SetBehaviourAndVisualsEnabled(true);
                TeleportInternal(position);
            }
        }

        /// <summary>
        /// Ignored unless this is an autoplaying player or the local player.
        /// </summary>
        public void Teleport(Vector2 value, float verticalOffset = 0f)
        {
            if (Autoplay || IsLocalPlayer)
            {
                TeleportInternal(value, verticalOffset);
            }
        }

        /// <summary>
        /// The local player is never occluded. Other players follow the global line-of-sight
        /// setting for players.
        /// </summary>
        public bool CanBeOccludedByTerrain
        {
            get { return !IsLocalPlayer && World.GetDatabaseGame().m_globalLineOfSightSettings.m_players; }
        }

        /// <summary>
        /// Runs only on an actual change. Reaching zero or below calls OnDeath first, so Died is
        /// raised before OnDamaged. UseConsumableIfNecessary checks IsAlive, so a lethal hit never
        /// triggers a consumable. OnStart writes the field directly to skip these reactions.
        /// </summary>
        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public float Health
        {
            get { return health; }
            private set
            {
                float oldHealth = health;
                if (NotifySet(ref health, value, nameof(Health)))
                {
                    if (value <= 0f)
                    {
                        OnDeath();
                    }

                    UseConsumableIfNecessary();
                    if (OnDamaged != null)
                    {
                        OnDamaged(this, new OnDamagedEventArgs(oldHealth, health));
                    }
                }
            }
        }

        private float health;


        /// <summary>
        /// Replicated through NotifySet and set from the player config in OnStart. Health is
        /// clamped against it in ApplyDamage.
        /// </summary>
        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public float MaxHealth
        {
            get { return maxHealth; }
            set { NotifySet(ref maxHealth, value, nameof(MaxHealth)); }
        }

        private float maxHealth;

        private DBGame.MovementStateType _animGraphMovementStateType;

        /// <summary>
        /// Raises OnMovementStateTypeChanged on every assignment. Its only caller,
        /// MovementStateChangeHandler, assigns it only when the state key has changed.
        /// </summary>
        private DBGame.MovementStateType AnimGraphMovementStateType
        {
            get { return _animGraphMovementStateType; }
            set
            {
                _animGraphMovementStateType = value;
                OnMovementStateTypeChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// The GameObject name doubles as the player identity. IsLocalPlayer and RPCHasAuthority
        /// compare it with the client credential.
        /// </summary>
        public string ID
        {
            get { return GameObject.Name; }
        }

        public string FedID
        {
            get { return fedID; }
            set
            {
                fedID = value;
            }
        }

        private string fedID;

        /// <summary>
        /// This value and MovementModifierPercent start at 0 and 1 and are only stored and
        /// replicated here.
        /// </summary>
        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public float MovementModifierFlat
        {
            get { return movementModifierFlat; }
            set { NotifySet(ref movementModifierFlat, value, nameof(MovementModifierFlat)); }
        }

        private float movementModifierFlat = 0f;

        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public float MovementModifierPercent
        {
            get { return movementModifierPercent; }
            set { NotifySet(ref movementModifierPercent, value, nameof(MovementModifierPercent)); }
        }

        private float movementModifierPercent = 1f;

        /// <summary>
        /// Raises OnTruceModeChanged only when NotifySet reports a change.
        /// </summary>
        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public bool IsTruceActive
        {
            get { return truceActive; }
            private set
            {
                if (NotifySet(ref truceActive, value, nameof(IsTruceActive)))
                {
                    if (OnTruceModeChanged != null)
                    {
                        OnTruceModeChanged(truceActive);
                    }
                }
            }
        }

        private bool truceActive = false;

        /// <summary>
        /// Applies the value only when the gameplay record for this client's credential points at
        /// this object, so each client can change truce only on its own player.
        /// </summary>
        public void SetTruceActive(bool active, RemoteSource source = null)
        {
            if (gameplay.PlayerRecords[this.World.GetClient().Session().Credential.FormattedCredential]?.Player == this)
            {
                IsTruceActive = active;
            }
        }

        /// <summary>
        /// The first change away from the initial -1 registers the player in the player manager
        /// lookup. Later changes register it again, and an unchanged value does nothing.
        /// </summary>
        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public short Index
        {
            get { return _index; }
            set
            {
                if (NotifySet(ref _index, value, nameof(Index)))
                {
                    var playerManager = World.GetGlobalComponent<Game.PlayerManagerComponent>();
                    playerManager?.AddPlayerToLookup(this);
                }
            }
        }

        private short _index = -1;

        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public bool Dummy
        {
            get { return dummy; }
            set { NotifySet(ref dummy, value, nameof(Dummy)); }
        }

        private bool dummy;

        /// <summary>
        /// The orb accessors and level-up events below all read the OrbCollection. CollectOrb
        /// raises the level-up events when a level changes, and DropAllOrbs raises them
        /// unconditionally.
        /// </summary>
        public event System.Action<Player, DBGame.OrbHealthLevel.ID> OnHealthOrbLevelUp;
        public DBGame.OrbHealthLevel.ID HealthOrbLevel { get { return orbs.HealthOrbLevel; } }
        public uint HealthOrbTotal { get { return orbs.HealthOrbTotal; } }
        public uint HealthOrbTotalAboveLevel(DBGame.Database db) => orbs.HealthOrbTotalAboveLevel(db);

        public event System.Action<Player, DBGame.OrbDamageLevel.ID> OnDamageOrbLevelUp;
        public DBGame.OrbDamageLevel.ID DamageOrbLevel { get { return orbs.DamageOrbLevel; } }
        public uint DamageOrbTotal { get { return orbs.DamageOrbTotal; } }
        public uint DamageOrbTotalAboveLevel(DBGame.Database db) => orbs.DamageOrbTotalAboveLevel(db);

        public event System.Action<Player, DBGame.OrbAgilityLevel.ID> OnAgilityOrbLevelUp;
        public DBGame.OrbAgilityLevel.ID AgilityOrbLevel { get { return orbs.AgilityOrbLevel; } }
        public uint AgilityOrbTotal { get { return orbs.AgilityOrbTotal; } }
        public uint AgilityOrbTotalAboveLevel(DBGame.Database db) => orbs.AgilityOrbTotalAboveLevel(db);

        public event System.Action<Player, DBGame.Orb> OnOrbCollected;

        public DBGame.OrbFootprint.ID FootprintLevel { get { return orbs.FootprintLevel; } }

        /// <summary>
        /// Builds the drop list from the orb collection's current totals, limited by maxSize.
        /// </summary>
        public List<DBGame.Orb.ID> OrbsToDrop(uint maxSize) => orbs.BuildOrbList(maxSize);

        /// <summary>
        /// Created in the constructor from the game database and reset by DropAllOrbs.
        /// </summary>
        private OrbCollection orbs;

        /// <summary>
        /// Remembers the current and previous interaction type and movement state so that
        /// DistanceGainTime can choose a lerp-in or lerp-out time. CurrentIsInteraction reports
        /// which of the two changed most recently. It is a mutable struct held in a field and
        /// updated in place. A copy would not keep the updates.
        /// </summary>
        private struct InteractionMovementState
        {
            public bool PreviousIsInteraction { get; private set; }
            public bool CurrentIsInteraction { get; private set; }
            public InteractionType PreviousInteractionType { get; private set; }
            public DBGame.MovementStateType PreviousMovementStateType { get; private set; }
            public InteractionType CurrentInteractionType { get; private set; }
            public DBGame.MovementStateType CurrentMovementStateType { get; private set; }

            /// <summary>
            /// Both checks can fire in one call, and then the movement branch runs last and wins.
            /// For example, when a chest ends (Chest to None) with movement unchanged,
            /// PreviousIsInteraction becomes true and PreviousInteractionType becomes Chest, and
            /// CurrentIsInteraction stays true, so DistanceGainTime returns the chest lerp-out
            /// time.
            /// </summary>
            public void Update(InteractionType interactionType, DBGame.MovementStateType movementStateType)
            {
                if (interactionType != CurrentInteractionType)
                {
                    PreviousIsInteraction = CurrentIsInteraction;
                    CurrentIsInteraction = true;
                    
                    PreviousInteractionType = CurrentInteractionType;
                    CurrentInteractionType = interactionType;
                }

                if (movementStateType != CurrentMovementStateType)
                {
                    PreviousIsInteraction = CurrentIsInteraction;
                    CurrentIsInteraction = false;
                    
                    PreviousMovementStateType = CurrentMovementStateType;
                    CurrentMovementStateType = movementStateType;
                }
            }
        }

        /// <summary>
        /// Updated once per constant tick from the server interaction type and the movement state
        /// key.
        /// </summary>
        private InteractionMovementState interactionMovementState;

        /// <summary>
        /// Local prediction only. It runs the local setter's joystick and HUD reactions without
        /// touching the replicated server state.
        /// </summary>
        public void SetInteractionTypeLocal(InteractionType type, float duration = 0.0f, uint level = 0, string interactionIcon = "Chest", string interactionTitle = null, Vector3? optionalInteractionLookAtTarget = null)
        {
            CurrentLocalInteractingState = new InteractionSync(type, interactionIcon, interactionTitle, duration, level, optionalInteractionLookAtTarget);
        }

        /// <summary>
        /// Assigning the replicated state runs its setter, which also overwrites the local state. A
        /// chest interaction additionally asks this object's IndicatorSource, if present, for a
        /// chest HUD indicator.
        /// </summary>
        public void SetInteractionTypeServer(InteractionType type, float duration = 0.0f, uint level = 0, string interactionIcon = "Chest", string interactionTitle = null, Vector3? optionalInteractionLookAtTarget = null)
        {
            CurrentServerInteractingState = new InteractionSync(type, interactionIcon, interactionTitle, duration, level, optionalInteractionLookAtTarget);
            if (type == InteractionType.Chest)
            {
                Game.Components.Sim.HudIndicators.IndicatorSource indicatorSource = this.GetComponent<Game.Components.Sim.HudIndicators.IndicatorSource>();
                indicatorSource?.CreateIndicator(DBGame.HudIndicatorTypes.Chest);
            }
        }

        /// <summary>
        /// Same as DisableInteractingState: it sets the server state to None, which re-enables the
        /// joystick and hides the marker.
        /// </summary>
        public void StopInteraction()
        {
            SetInteractionTypeServer(InteractionType.None);
        }

        #region Interaction

        /// <summary>
        /// Value type sent as one replicated property. UpdateInteractionIcon multiplies time by
        /// 1000 before handing it to the HUD, so 1.5 becomes 1500.
        /// </summary>
        public struct InteractionSync
        {
            public InteractionType type;
            public float time;
            public uint level;
            public string interactionIcon;
            public string interactionTitle;
            public Vector3? optionalInteractionLookAtTarget;

            public InteractionSync(InteractionType type, string interactionIcon, string interactionTitle, float time, uint level, Vector3? optionalInteractionLookAtTarget)
            {
                this.type = type;
                this.time = time;
                this.level = level;
                this.interactionIcon = interactionIcon;
                this.interactionTitle = interactionTitle;
                this.optionalInteractionLookAtTarget = optionalInteractionLookAtTarget;
            }
        }
        
        /// <summary>
        /// Runs its reactions only on a change. Chest and Jump_ladder suspend the user joystick;
        /// pickups and chests show the interaction marker; None reactivates the joystick and hides
        /// the marker. A chest also clears Target. The value is then mirrored into the local state,
        /// which repeats these reactions, before OnInteracting fires.
        /// </summary>
        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        [System.ComponentModel.Browsable(false)]
        public InteractionSync CurrentServerInteractingState
        {
            get { return currentServerInteractingState; }
            set
            {
                InteractionSync oldState = currentServerInteractingState;
                if (NotifySet(ref currentServerInteractingState, value, nameof(CurrentServerInteractingState)))
                {
                    EndUserPlayerController playerC = GameObject.GetComponent<EndUserPlayerController>();

                    switch (currentServerInteractingState.type)
                    {
                        case InteractionType.Weapon_Pickup:
                        case InteractionType.Equipment_Pickup:
                        case InteractionType.Consumable_Pickup:
                            UpdateInteractionIcon();
                            break;
                        case InteractionType.Chest:
                            if (playerC != null)
                            {
                                playerC.JoystickState = EndUserPlayerController.JoystickStateEnum.Suspended;
                            }
                            UpdateInteractionIcon();
                            break;
                        case InteractionType.Jump_ladder:
                            if (playerC != null)
                            {
                                playerC.JoystickState = EndUserPlayerController.JoystickStateEnum.Suspended;
                            }
                            break;
                        case InteractionType.None:
                            if (playerC != null)
                            {
                                playerC.JoystickState = EndUserPlayerController.JoystickStateEnum.Active;
                            }
                            if (hudUIBridge != null)
                            {
                                hudUIBridge.StopInteractionMarker();
                                hudUIBridge.SetVisibility(HudElement.InteractionMarker, false);
                            }
                            break;
                        default:
                            break;
                    }

                    switch (currentServerInteractingState.type) {
                        case InteractionType.Chest: {
                            if (Target != null) {
                                Target = null;
                            }
                            break;
                        }
                    }

                    // Going through the local setter here means that ending an interaction also
                    // clears the pending movement command when an EndUserPlayerController is
                    // present.
                    CurrentLocalInteractingState = value;
                    OnInteracting?.Invoke(currentServerInteractingState.type);
                }
            }
        }

        /// <summary>
        /// Starts as None with the "Chest" icon, the same default used by the SetInteractionType
        /// methods.
        /// </summary>
        private InteractionSync currentServerInteractingState = new InteractionSync(InteractionType.None, "Chest", null, 0.0f, 0, null);

        /// <summary>
        /// Unlike the server setter it has no change check, so every assignment re-runs the
        /// joystick and HUD reactions.
        /// </summary>
        public InteractionSync CurrentLocalInteractingState
        {
            get { return currentLocalInteractingState; }
            set
            {
                currentLocalInteractingState = value;

                EndUserPlayerController playerC = GameObject.GetComponent<EndUserPlayerController>();

                switch (currentLocalInteractingState.type)
                {
                    case InteractionType.Weapon_Pickup:
                    case InteractionType.Equipment_Pickup:
                    case InteractionType.Consumable_Pickup:
                        UpdateInteractionIcon();
                        break;
                    case InteractionType.Chest:
                        if (playerC != null)
                        {
                            playerC.JoystickState = EndUserPlayerController.JoystickStateEnum.Suspended;
                        }
                        UpdateInteractionIcon();
                        break;
                    case InteractionType.Jump_ladder:
                        if (playerC != null)
                        {
                            playerC.JoystickState = EndUserPlayerController.JoystickStateEnum.Suspended;
                        }
                        break;
                    case InteractionType.None:
                        if (playerC != null)
                        {
                            playerC.JoystickState = EndUserPlayerController.JoystickStateEnum.Active;

                            // Leaves no active movement command after an interaction ends. This
                            // happens only when the object has an EndUserPlayerController.
                            m_movementStateMachine.m_stateSharedData.m_movementCommand.ClearMovementCommand();
                        }
                        if (hudUIBridge != null)
                        {
                            hudUIBridge.StopInteractionMarker();
                            hudUIBridge.SetVisibility(HudElement.InteractionMarker, false);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        private InteractionSync currentLocalInteractingState = new InteractionSync(InteractionType.None, "Chest", null, 0.0f, 0, null);

        /// <summary>
        /// A running player can always interact; an idle one only when autoplay drives it. Every
        /// other movement state returns false.
        /// </summary>
        public bool IsAbleToInteract
        {
            get
            {
                // Bots do not interact with world interactables(Chests, jumppads etc) outside of these 2 states
                bool inIdleWhileAutomated = Autoplay && m_movementStateMachine.CurrentStateKey == DBGame.MovementStateType.Idle;
                bool inRun = m_movementStateMachine.CurrentStateKey == DBGame.MovementStateType.Run;
                return inIdleWhileAutomated || inRun;
            }
        }

        public bool IsInteractingServer
        {
            get { return CurrentServerInteractingState.type != InteractionType.None; }
        }

        public bool IsInteractingLocal
        {
            get
            {
                // Get the local interaction states if set, otherwise
                // look up the state sent from the server. This allows
                // us to prevent other things (like firing your weapon)
                // prior to receiving server side confirmation.
                return CurrentServerInteractingState.type != InteractionType.None ||
                     CurrentLocalInteractingState.type != InteractionType.None;
            }
        }
        /// <summary>
        /// Checks the server-confirmed state only, not the local prediction.
        /// </summary>
        public bool GetIsOpeningChest()
        {
            return currentServerInteractingState.type == InteractionType.Chest;
        }

        #endregion

        /// <summary>
        /// Control is allowed exactly while health is above zero.
        /// </summary>
        public bool ControlEnabled => IsAlive;

        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public float MovementSpeed
        {
            get { return movementSpeed; }
            set { NotifySet(ref movementSpeed, value, nameof(MovementSpeed)); }
        }

        private float movementSpeed;

        /// <summary>
        /// VisionRange, together with AggroRange and the weapon's TargetRange, bounds
        /// UpdateTarget's search radius. An AggroRange of 0 or less turns automatic targeting off.
        /// </summary>
        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public float VisionRange
        {
            get { return visionRange; }
            set { NotifySet(ref visionRange, value, nameof(VisionRange)); }
        }

        private float visionRange;

        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public float HiddenRange
        {
            get { return hiddenRange; }
            set { NotifySet(ref hiddenRange, value, nameof(HiddenRange)); }
        }

        private float hiddenRange;

        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public float AggroRange
        {
            get { return aggroRange; }
            set { NotifySet(ref aggroRange, value, nameof(AggroRange)); }
        }

        private float aggroRange;

        /// <summary>
        /// Number of jump charges that UpdateJumpCharge may refill, in charges rather than ticks.
        /// </summary>
        [SyncReliable(dirtyMode: SyncAttribute.DirtyAttributeMode.DirtyChannel, period: -1)]
        public uint JumpChargeCapacity
        {
            get { return jumpChargeCapacity; }
            set { NotifySet(ref jumpChargeCapacity, value, nameof(JumpChargeCapacity)); }
        }

        private uint jumpChargeCapacity = 0;
        
        /// <summary>
        /// Created or reused in OnCreate, where all its properties are set from the controller
        /// description.
        /// </summary>
        PhysX::CharacterControllerComponent m_characterControler;

        [System.ComponentModel.Browsable(false)]
        public PhysX::CharacterControllerComponent CharacterController
        {
            get { return m_characterControler; }
            set
            {
                m_characterControler = value;
            }
        }
        
        /// <summary>
        /// Uniform scale from the player config. It scales the capsule and is added above the
        /// ground hit in TeleportInternal.
        /// </summary>
        float startSize;


        /// <summary>
        /// One manager shared through the level components. The first player to be created adds it.
        /// </summary>
        public Game.Components.Sim.Projectiles.ProjectileManagerComponent ProjectileManager { get; private set; }

        /// <summary>
        /// The setter destroys every previous weapon object and then stores the new array. Null
        /// becomes an empty array, so the loops here and in UpdateInternalVisibility never see
        /// null. New objects are enabled to match IsVisible.
        /// </summary>
        public GameObject[] EquippedWeaponObjects
        {
            get { return equippedWeaponObjects; }
            set
            {
                // Destroy old weapon objects.
                foreach (var obj in equippedWeaponObjects)
                {
                    obj.Destroy();
                }

                equippedWeaponObjects = value ?? new GameObject[0];

                // Make sure all the weapon objects are visible/hidden as needed.
                foreach (var obj in equippedWeaponObjects)
                {
                    obj.Enabled = IsVisible;
                }
            }
        }

        private GameObject[] equippedWeaponObjects = new GameObject[0];

        /// <summary>
        /// Public array that this class never assigns or reads.
        /// </summary>
        public GameObject[] EquippedWeaponMuzzleObjects;

        /// <summary>
        /// Read by UseConsumableIfNecessary for its health trigger. It is assigned in OnStart.
        /// </summary>
        public DBGame.GlobalHealthPackConfig HealthPackConfig { get; private set; }

        /// <summary>
        /// Set by MovementStateChangeHandler from the per-state movement setting. Only while it is
        /// true does UpdateJumpCharge refill ticks.
        /// </summary>
        private bool jumpRecharging = false;
        /// <summary>
        /// Jumps are stored as ticks, where charges equal ticks divided by ticks per charge and the
        /// percent is progress toward the next charge. With 100 ticks per charge, 250 ticks show 2
        /// charges at 50%. The HUD is called only when the charge count or the whole percent
        /// changes.
        /// </summary>
        uint JumpTicks
        {
            get => jumpTicks;
            set
            {
                var uiOldAgilityPercent = (int)(100 * (JumpTicks % World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge) / (float)World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge);
                var oldCharges = jumpTicks / World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge;
                jumpTicks = value;
                var uiNewAgilityPercent = (int)(100 * (JumpTicks % World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge) / (float)World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge);
                var newCharges = jumpTicks / World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge;
                if (oldCharges != newCharges || uiOldAgilityPercent != uiNewAgilityPercent)
                {
                    hudUIBridge?.SetPlayerAgilty((int)newCharges, uiNewAgilityPercent);
                }
            }
        }
        /// <summary>
        /// Assigned in OnStart for the local player only. It stays null for others, which is why
        /// most uses go through ?.
        /// </summary>
        UserInterface.GameBridgeComponent hudUIBridge;
        private uint jumpTicks = 0;

        #region Equipment
        private EquipmentComponent equipmentComponent;
        private CharacterDroneManager droneManager;
        private EffectManagerComponent effectsManager;

        #endregion

        #region visual
        PlayerVisualMesh playerVisualMesh;
        TORBELIX.sim.CharacterRender.CharacterRenderManagerComponent characterRenderEffectManager;

        #endregion

        /// <summary>
        /// Treats the first body part as the head. A null or empty list counts as not female.
        /// </summary>
        public bool IsFemale()
        {
            // Bodypart[0] is the Head.
            if (bodyParts == null || bodyParts.Count == 0)
                return false;

            return bodyParts[0].m_gender == DBGame.BodyPartGenders.Female;
        }

        /// <summary>
        /// Remembered by DoJumpPad on entry and cleared on exit. ConstantUpdateOnAlive starts the
        /// pad jump on any grounded tick while it is set.
        /// </summary>
        private TORBELIX.sim.DynamicEnvironment.JumpPad m_savedJumppad = null;

        #region IndicatorsComponents
        /// <summary>
        /// This and the indicator receiver below are added in OnCreate. The source creates the
        /// Steps and Chest HUD indicators.
        /// </summary>
        public IndicatorSource m_indicatorSource;
        public IndicatorEventReceiver m_IndicatorEventReceiver;
        #endregion indicatorsComponents

        #region states and sync
        #region CharacterPhase
        /// <summary>
        /// Created in OnCreate in the Game phase. OnUpdate and OnConstantUpdate forward to it.
        /// </summary>
        public CharacterPhaseStateMachine m_phaseStateMachine;
        #endregion CharacterPhase

        #region Sync
        /// <summary>
        /// The sync objects below are plain objects created in OnCreate, given this GameObject as
        /// parent and registered with this manager.
        /// </summary>
        public MovementOptionallySynchronizedComponentManager m_syncManager;
        public CharacterRunOptionalSync m_runSync;
        public CharacterFallOptionalSync m_fallSync;
        public CharacterZiplineOptionalSync m_ziplineSync;
        public CharacterJetBootSync m_jetpackSync;
        public JumpLadderOptionalSync m_jumpLadderSync;
        public CharacterServerBounceBackStateSync m_bounceBackSync;
        public CharacterJumpPadOptionalSync m_jumpPadSync;
        public CharacterVictoryOptionalSync m_victorySync;
        public CharacterIntroOptionalSync m_introSync;
        public MovementNetworkDataBuffer m_networkDataBuffer;
        #endregion Sync

        #region MovementStates
        /// <summary>
        /// The state components below are reused if already present or added in OnCreate, then
        /// added to this machine in the same order as their sync objects.
        /// </summary>
        public MovementStateMachine m_movementStateMachine;
        public CharacterRunState m_runState;
        public CharacterStandState m_standState;
        public CharacterFallState m_fallState;
        public CharacterZiplineState m_ziplineState;
        public CharacterJetpackState m_jetpackState;
        public CharacterJumpLadderState m_jumpLadderState;

        public CharacterServerBounceBackState m_bounceBackState;
        public CharacterJumpPadState m_jumpPadState;
        public CharacterVictoryState m_victoryState;
        public CharacterIntroState m_introState;
        #endregion MovementStates

        #region InterpolationSync
        /// <summary>
        /// Exists only on clients, on the visual mesh object. It is null on the server, which is
        /// also how FocalPoint and the drone manager setup tell the two apart.
        /// </summary>
        public Game.Components.Sim.ObjectPositionInterpolation m_position_interpolation;
        #endregion InterpolationSync

        #endregion states and sync

        #region Visibility
        private bool visibilityByRange;
        private bool visibility;

        public void SetVisibilityByRange(bool show)
        {
            visibilityByRange = show;
            UpdateInternalVisibility();
        }

        /// <summary>
        /// Stores the flag and pushes it to the render manager and every equipped weapon object.
        /// </summary>
        public void SetVisibility(bool show)
        {
            visibility = show;
            UpdateInternalVisibility();
        }

        public bool IsVisible
        {
            get { return visibility; }
        }
        #endregion

        /// <summary>
        /// World is already usable here, because the orb collection is built from the game
        /// database.
        /// </summary>
        public Player()
        {
            orbs = new OrbCollection(World.GetDatabaseGame());
        }

        /// <summary>
        /// BodyParts is assigned before OnCreate, so its visuals are applied later by OnCreate.
        /// Assigning Index registers with the player manager if that component exists.
        /// </summary>
        public Player(List<DBGame.BodyPart> bodyParts, short index)
            : this()
        {
            BodyParts = bodyParts;
            Index = index;
        }

        /// <summary>
        /// Must mirror OnStop. Health is written to the field, not the property, so starting at
        /// full health raises no OnDamaged or consumable check. The HUD bridge handlers are
        /// attached only for the local player, and OnDead only on clients.
        /// </summary>
        public override void OnStart()
        {
            DBGame.Database db = World.GetDatabaseGame();
            HealthPackConfig = db.m_globalHealthPackConfigs;

            globalAudio = World.GetGlobalComponent<AudioControlComponent>();

            MaxHealth = World.GetDatabaseGame().m_globalPlayerConfigs.m_baseMaxHealth;
            health = MaxHealth;

            if (IsLocalPlayer)
            {
                hudUIBridge = SharedComponents.UserInterface.BridgeComponent.GetBridge<GameBridgeComponent>(this);
                hudUIBridge.AddCallToActionMessageRequested += HandleMessage;
                hudUIBridge.AddFeedbackMessageRequested += HandleMessage;
                hudUIBridge.SetPlayerAgilityRequested += OnPlayerAgilitySet;
                hudUIBridge.SelectSponsorItemRequested += OnSponserItemSelected;

                OnSpecialAbilityStateChanged += OnAbilityStateChanged;

                // Play sound for game start
                globalAudio.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_COMMON_UNLOCK_AFTER_DELAY]);
            }

            if (!World.IsServer())
            {
                Died += OnDead;
            }
        }

        /// <summary>
        /// Removes exactly what OnStart added, under the same local-player and client conditions.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();
            
            if (IsLocalPlayer)
            {
                hudUIBridge.AddCallToActionMessageRequested -= HandleMessage;
                hudUIBridge.AddFeedbackMessageRequested -= HandleMessage;
                hudUIBridge.SetPlayerAgilityRequested -= OnPlayerAgilitySet;
                hudUIBridge.SelectSponsorItemRequested -= OnSponserItemSelected;

                OnSpecialAbilityStateChanged -= OnAbilityStateChanged;
            }

            if (!World.IsServer())
            {
                Died -= OnDead;
            }
        }

        /// <summary>
        /// Per constant tick while alive: target selection, jump refill and the server movement
        /// indicator, then the pending jump pad once grounded. Remote players are oriented here on
        /// constant ticks, the local player in UpdateOnAlive per frame.
        /// </summary>
        public void ConstantUpdateOnAlive()
        {
            UpdateTarget();
            UpdateJumpCharge();
            UpdateMovementIndicator();
            if (HasAuthority &&
                 m_savedJumppad != null)
            {
                if (m_movementStateMachine.IsGrounded)
                {
                    m_jumpPadState.StartJump(m_savedJumppad);
                }
            }

            if (!IsLocalPlayer)
            {
                UpdatePlayerOrientation();
            }

            EquipmentComponent?.ConstantUpdateOnAlive();
        }

        public void UpdateOnAlive()
        {
            if (IsLocalPlayer)
            {
                UpdatePlayerOrientation();
            }
        }

        /// <summary>
        /// All per-frame logic is delegated to the phase state machine.
        /// </summary>
        public override void OnUpdate()
        {
            m_phaseStateMachine.OnUpdate();
        }

        /// <summary>
        /// Also drives the death sequence. The first tick after OnDeath spawns the effect, and
        /// later ticks hide the character once the timer reaches the hide time. With 0.05 s ticks
        /// and a 1 s hide time, spawning happens on tick 1 and hiding on tick 21.
        /// </summary>
        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();

            m_phaseStateMachine.OnConstantUpdate();

            if (deathTimerActive)
            {
                DBGame.Database db = World.GetDatabaseGame();

                if (deathVFX == null)
                {
                    deathVFX = World.SpawnVFX(GameObject, db.m_globalPlayerDeathConfigs.m_deathVFX);
                }
                else if (deathVFXTimer >= Time.FromSeconds(db.m_globalPlayerDeathConfigs.m_hideCharacterMeshTime))
                {
                    deathVFX = null;

                    deathTimerActive = false;

                    EquippedWeaponObjects = null;
                    playerVisualMesh.SetVisibility(false);
                    SetVisibility(false);
                }

                deathVFXTimer += World.ConstantDeltaTime;
            }

            // Runs after the phase machine so DistanceGainTime sees this tick's interaction type
            // and movement state.
            interactionMovementState.Update(currentServerInteractingState.type, m_movementStateMachine.CurrentStateKey);
        }

        /// <summary>
        /// Ignored once dead. Health is clamped to 0 through MaxHealth, so with a maximum of 100 a
        /// 50 damage hit at 30 gives 0 and death, and -20 at 90 heals only to 100. The source and
        /// sound are recorded only for positive damage that has a source.
        /// </summary>
        public void ApplyDamage(float damage, DamageSource? source = null)
        {
            if (IsAlive)
            {
                if (source != null && damage > 0)
                {
                    lastDamageSource = source;
                    PlayDamageSound(source);
                }

                // Apply
                Health = GameMath.Clamp(Health - damage, 0f, MaxHealth);
            }
        }

        void TeleportInternal(Vector2 value, float verticalOffset = 0f)
        {
            // Y is forced to 0 so only the horizontal placement comes from the input. A
            // capsule-radius sphere is swept down from the maximum height through the full height
            // range against static and platform geometry. A hit at height 5 with size 1 and no
            // offset places the player at 6; a miss keeps height 0.
            var actual_pos = value.Sizzle.XXY.WithY(0f);
            var result = collisionProvider.SphereSweepClosest(actual_pos.WithY(PhysicDefaults.MaxHeight), m_characterControler.Radius, Vector3.Down, PhysicDefaults.MaxHeight - PhysicDefaults.MinHeight, CollisionMask.Static | CollisionMask.AgentPlatform);
            if (result.Collided)
            {
                actual_pos = result.CollisionPoint;
                actual_pos.Y += startSize + verticalOffset;
            }
            m_movementStateMachine.SetWorldPosition(actual_pos);
        }

        /// <summary>
        /// Only the state machine receives the flag. Visuals are refreshed from the current
        /// visibility flag, not from it.
        /// </summary>
        void SetBehaviourAndVisualsEnabled(bool enabled)
        {
            m_movementStateMachine.Enabled = enabled;

            UpdateInternalVisibility();
        }

        /// <summary>
        /// Only the current target is handled. It writes the field directly, so no
        /// OnPlayerTargetChanged is raised; UpdateTarget can choose a replacement on the next tick.
        /// </summary>
        void Target_OnDestroyed(ITarget target)
        {
            if (this.target == target)
            {
                target.OnTargetDestroyed -= Target_OnDestroyed;
                this.target = null;
            }
        }

        /// <summary>
        /// Fists are resolved once through the item named Fists and then cached. Hits from that
        /// weapon play no sound here.
        /// </summary>
        void PlayDamageSound(DamageSource? source)
        {
            if (source == null)
            {
                return;
            }

            var db = World.GetDatabaseGame();
            if (fistsWeaponId == 0)
            {
                db.Find("Fists", out DBGame.Item.ID itemId);
                db.Find(itemId, 0, out fistsWeaponId);
            }
            if (source.Value.WeaponID != fistsWeaponId)
            {
                RPCPlayDamageSound(source);
            }
        }

        private void OnDead(Player player, TORBELIX.sim.DamageSource? source)
        {
            PlaySoundsOnDead();
        }

        /// <summary>
        /// The caller has already checked for null. The kill sound plays only when the hit's
        /// instigator is the player manager's local player.
        /// </summary>
        void RPCPlayDamageSound(DamageSource? source)
        {
            if (source.Value.Instigator == playerManager.LocalPlayer)
            {
                globalAudio.PlaySound(AudioTypes.SoundEffects.SFX_GAME_KILL_SOMEONE);
            }
        }

        public void Interrupt(float level)
        {
            equipmentComponent.Interrupt(level);
        }

        /// <summary>
        /// Sets exactly one charge's worth of ticks. Through the JumpTicks setter this also updates
        /// the HUD if the count or percent changes.
        /// </summary>
        public void HackJumpChargeBots()
        {
            // Hack for bots so they start autoplaying with a full jump charge
            this.JumpTicks = World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge;
        }

        /// <summary>
        /// Needs at least one full charge. With 100 ticks per charge, 80 ticks refuse the jump and
        /// 250 leave 150. When already falling, the state machine passes through Walk so the jump
        /// enters Fall from another state.
        /// </summary>
        public void StartJump()
        {
            if (HasAuthority)
            {
                // Check that player has the jump charges to allow jumping.
                if (JumpTicks < World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge)
                {
                    return;
                }
                
                if (m_movementStateMachine.CurrentStateKey == DBGame.MovementStateType.Fall)
                {
                    m_movementStateMachine.ChangeState(DBGame.MovementStateType.Walk);
                }
                m_movementStateMachine.ChangeState(DBGame.MovementStateType.Fall);
                JumpTicks -= World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge;
                PlayJumpSound();
            }
        }

        /// <summary>
        /// Switches locally. On the server it also sends RPCSwitchToVictory to everyone.
        /// </summary>
        public void StartVictory()
        {
            m_movementStateMachine.ChangeState(DBGame.MovementStateType.Victory);

            if (World.IsServer == true)
            {
                RPCSwitchToVictory();
            }
        }

        /// <summary>
        /// When CheckAndInvoke returns true the method returns; otherwise it enters the Victory
        /// state.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Everyone, true)]
        void RPCSwitchToVictory()
        {
            if (this.RemoteCall().CheckAndInvoke())
                return;

            m_movementStateMachine.ChangeState(DBGame.MovementStateType.Victory);

        }

        /// <summary>
        /// Deals damage equal to the current health, with no source, so no damage sound plays and
        /// death follows through the Health setter.
        /// </summary>
        public void EnvironmentInstantKill()
        {
            ApplyDamage(Health);
        }

        public void DisableInteractingState()
        {
            SetInteractionTypeServer(InteractionType.None); // OnInteracting callback will react accordingly
        }

        /// <summary>
        /// An existing bot controller is reconfigured first. A local player gets either a bot
        /// controller with random behaviours or an end-user controller. A remote player never keeps
        /// an end-user controller and gets a bot controller with the configured Normal and Beginner
        /// behaviours only while autoplaying.
        /// </summary>
        public void UpdateControllers()
        {
            EndUserPlayerController endUserController = this.GameObject.GetComponent<EndUserPlayerController>();
            BotPlayerController botController = this.GameObject.GetComponent<BotPlayerController>();
            if (botController != null)
            {
                botController.ConfigureBot(BotBehaviourTypeNormal, BotBehaviourTypeBeginner);
            }
            
            if (IsLocalPlayer)
            {
                if (autoplay == true)
                {
                    if (endUserController != null)
                    {
                        this.GameObject.RemoveComponent(endUserController);
                    }

                    if (botController == null)
                    {
                        botController = this.GameObject.AddComponent<BotPlayerController>();
                        botController.ConfigureBot_Random();
                    }
                }
                else
                {
                    if (botController != null)
                    {
                        this.GameObject.RemoveComponent(botController);
                    }

                    if (endUserController == null)
                    {
                        endUserController = this.GameObject.AddComponent<EndUserPlayerController>(this);
                    }
                }
            }
            else
            {
                if (endUserController != null)
                {
                    this.GameObject.RemoveComponent(endUserController);
                }

                if (autoplay == true)
                {
                    if (botController == null)
                    {
                        botController = this.GameObject.AddComponent<BotPlayerController>();
                        botController.ConfigureBot(BotBehaviourTypeNormal, BotBehaviourTypeBeginner);
                    }
                }
                else
                {
                    if (botController != null)
                    {
                        this.GameObject.RemoveComponent(botController);
                    }
                }
            }
        }
        /// <summary>
        /// An explicit choice. A non-null target turns manual targeting on, so UpdateTarget keeps
        /// it while it is alive; null hands selection back to the automatic search.
        /// </summary>
        public void SetTarget(ITarget newTarget)
        {
            ITarget oldTarget = Target;
            Target = newTarget;

            OnPlayerTargetChanged?.Invoke(oldTarget, newTarget);

            if (newTarget != null)
            {
                DoSetTarget(newTarget);
                manualTargeting = true;
            }
            else
            {
                DoSetTarget(null);
                manualTargeting = false;
            }
        }

        /// <summary>
        /// The check is made against the character's current world position, so a reached target
        /// point no longer counts as active.
        /// </summary>
        public bool HasMovementCommand()
        {
            return m_movementStateMachine.m_stateSharedData.m_movementCommand.HasActiveMovementCommand(m_movementStateMachine.m_stateSharedData.m_currentRelativePosition.GetWorldPosition());
        }

        /// <summary>
        /// Ignored when dead or while the local interaction is a chest or jump ladder. The target
        /// counts as reached within minAcceptableDistance, 0.5 by default.
        /// </summary>
        public void SetControllableDesiredCoords(Vector3 WorldLocation, float minAcceptableDistance = 0.5f)
        {
            if (HasAuthority == true && IsAlive)
            {
                if (CurrentLocalInteractingState.type != InteractionType.Chest && CurrentLocalInteractingState.type != InteractionType.Jump_ladder)
                {
                    m_movementStateMachine.m_stateSharedData.m_movementCommand.SetWorldMovementTarget(WorldLocation, minAcceptableDistance);
                }
            }
        }

        /// <summary>
        /// Same guards as SetControllableDesiredCoords. A zero vector is passed through unchanged
        /// instead of being normalized, because it has no length to normalize.
        /// </summary>
        public void SetControllableDesiredDirection(Vector3 WorldDirection)
        {
            if (HasAuthority == true && IsAlive)
            {
                if(CurrentLocalInteractingState.type != InteractionType.Chest && CurrentLocalInteractingState.type != InteractionType.Jump_ladder)
                {
                    if(!WorldDirection.IsZero)
                    {
                        WorldDirection.Normalize();
                    }
                    m_movementStateMachine.m_stateSharedData.m_movementCommand.SetWorldMovementDirection(WorldDirection, 0.01f);
                }
            }
        }

        /// <summary>
        /// While a server interaction is active, every point counts as valid. Otherwise a line from
        /// 0.5 above the current position to 0.5 above the target that hits any static or platform
        /// geometry makes the point invalid.
        /// </summary>
        public bool CheckIsCoordsValid(Vector3 value)
        {

            if(!IsInteractingServer)
            {
                var line = new Ixtarex.Engine.Line3(GameObject.WorldPosition.WithY(GameObject.WorldPosition.Y + 0.5f), value.WithY(value.Y + 0.5f));
                if (collisionProvider.CollideAnyWithLine(line, CollisionMask.Static | CollisionMask.AgentPlatform))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Levels are snapshotted before adding the orb's three XP values. Each stat whose level
        /// changed spawns its VFX and raises its level-up event. OnOrbCollected fires for every
        /// orb, and the local player also hears a collect sound and reports the orb to tracking.
        /// </summary>
        public void CollectOrb(OrbManagerLevelComponent manager, Orb orb)
        {
            var oldHLevel = orbs.HealthOrbLevel;
            var oldDLevel = orbs.DamageOrbLevel;
            var oldALevel = orbs.AgilityOrbLevel;

            var orb_info = orb.DBOrb;
            orbs.Add(orb_info.m_healthXP, orb_info.m_damageXP, orb_info.m_agilityXP);

            var newHLevel = orbs.HealthOrbLevel;
            if (oldHLevel != newHLevel)
            {
                var db = World.GetDatabaseGame();
                World.SpawnVFX(GameObject, db.m_globalOrbConfigs.m_healthLevelUpVfx);

                // fire the event for the new level
                OnHealthOrbLevelUp?.Invoke(this, newHLevel);
            }

            var newDLevel = orbs.DamageOrbLevel;
            if (oldDLevel != newDLevel)
            {
                var db = World.GetDatabaseGame();
                World.SpawnVFX(GameObject, db.m_globalOrbConfigs.m_damageLevelUpVfx);

                // fire the event for the new level
                OnDamageOrbLevelUp?.Invoke(this, newDLevel);
            }

            var newALevel = orbs.AgilityOrbLevel;
            if (oldALevel != newALevel)
            {
                var db = World.GetDatabaseGame();
                World.SpawnVFX(GameObject, db.m_globalOrbConfigs.m_agilityLevelUpVfx);

                // fire the event for the new level
                OnAgilityOrbLevelUp?.Invoke(this, newALevel);
            }

            OnOrbCollected?.Invoke(this, orb_info);
            if (IsLocalPlayer == true)
            {
                globalAudio?.PlaySound(AudioTypes.SoundEffects.SFX_GAME_ITEM_COLLECT);

                var tracker = World.GetGlobalComponent<Game.GameTrackingComponent>();
                tracker.TrackAggregateOrbCollected(orb.DBOrb.m_name);
            }            
        }

        // This drop all will reset the state of Orbs to the start.
        private void DropAllOrbs()
        {
            // All three level events fire even when the reset levels are unchanged, so listeners
            // always receive the post-reset levels.
            orbs.Reset();
            OnHealthOrbLevelUp?.Invoke(this, orbs.HealthOrbLevel);
            OnDamageOrbLevelUp?.Invoke(this, orbs.DamageOrbLevel);
            OnAgilityOrbLevelUp?.Invoke(this, orbs.AgilityOrbLevel);
        }

        /// <summary>
        /// Requires a non-null source and a player ID equal to the client's credential.
        /// String.Compare without options compares culture-sensitively and case-sensitively.
        /// </summary>
        public bool RPCHasAuthority(RemoteSource source)
        {
            if (source != null)
            {
                if (String.Compare(ID, World.GetClient().Session().Credential.FormattedCredential) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Refused when dead or while on a grind rail.
        /// </summary>
        public bool CanUseZipLine()
        {
            return IsAlive && m_movementStateMachine.CurrentStateKey != DBGame.MovementStateType.GrindRail;
        }

        public void KickOffZipLine()
        {
            m_ziplineState.KickOffZipLine();
        }

        public void SetZipline(Time startTime, short startID)
        {
            m_ziplineState.SetZipline(startTime, startID);
        }


        /// <summary>
        /// Only records the pad on entry and clears it on exit. The jump itself starts in
        /// ConstantUpdateOnAlive once the player is grounded.
        /// </summary>
        public void DoJumpPad(TORBELIX.sim.DynamicEnvironment.JumpPad jumpPad, bool isEnter)
        {

            if (HasAuthority)
            {
                m_savedJumppad = isEnter ?
                                        jumpPad :
                                        null;
            }
        }

        public void DoJumpLadder(TORBELIX.sim.DynamicEnvironment.JumpLadder jumpLadder)
        {
            m_jumpLadderState.StartJump(jumpLadder);
        }


        /// <summary>
        /// The arc starts from the current position at the predicted server time, so all machines
        /// can evaluate it on the same clock.
        /// </summary>
        public void DoJumpLadder(Vector3 targetPosition, float height, float averageVelocity = 1f, float arcPositionX = 0f, float arcPositionZ = 0f)
        {
            m_jumpLadderState.StartJump(m_movementStateMachine.ConnectionTracker.PredictedServerTime, GameObject.WorldPosition, targetPosition, height, averageVelocity, arcPositionX, arcPositionZ);
        }

        /// <summary>
        /// Unlike the ladder variant, no start time is passed.
        /// </summary>
        public void DoBounce(Vector3 targetPosition, float height, float averageVelocity = 1f, float arcPositionX = 0f, float arcPositionZ = 0f)
        {
            m_bounceBackState.StartBounce(GameObject.WorldPosition, targetPosition, height, averageVelocity, arcPositionX, arcPositionZ);
        }

        /// <summary>
        /// Relays an ability state change to OnSpecialAbilityStateChanged listeners.
        /// </summary>
        public void UpdateAnimation_SpecialAbilityState(EquipmentComponent.AbilitySlot slot,
            EquipmentComponent.AbilityState newSpecialAbilityState)
        {
            OnSpecialAbilityStateChanged?.Invoke(slot, newSpecialAbilityState);
        }

        /// <summary>
        /// The aim and use helpers below all forward to the equipment component. Some go through
        /// the property and some through the field, which hold the same reference.
        /// </summary>
        public void ShowWeaponAimingAbility()
        {
            equipmentComponent.ShowWeaponAimingAbility();
        }

        public void ShowToolAimingAbility()
        {
            equipmentComponent.ShowToolAimingAbility();
        }
        public void ShowConsumableAimAbility()
        {
            equipmentComponent.ShowConsumableAimAbility();
        }

        public void UpdateWeaponAimAbility(Vector2 aimDirection)
        {
            equipmentComponent.UpdateWeaponAimAbility(aimDirection);
        }

        public void UpdateConsumableAimAbility(Vector2 aimDirection)
        {
            equipmentComponent.UpdateConsumableAimAbility(aimDirection);
        }

        public void UpdateEquipmentAimAbility(Vector2 aimDirection)
        {
            equipmentComponent.UpdateEquipmentAimAbility(aimDirection);
        }

        public void UseWeaponAbility()
        {
            this.EquipmentComponent.UseWeaponAbility();
        }

        public void UseConsumeable()
        {
            this.EquipmentComponent.UseConsumableAbility();
        }

        public void UseToolAbility()
        {
            this.EquipmentComponent.UseToolAbility();
        }

        /// <summary>
        /// Order matters. Drones and effects are cleared before health is restored through the
        /// setter, which raises OnDamaged. Equipment and orbs are reset after that, and the final
        /// signal resets animation variables, velocity and movement state.
        /// </summary>
        public void ResetHealthEquipmentEffectsAndOrbs()
        {
            DroneManager?.ResetDroneState();

            effectsManager.RemoveAllEffects();
            Health = MaxHealth;
            equipmentComponent.RemoveEquipment();

            DropAllOrbs();

            SignalHealthEquipmentEffectsAndOrbsReset();
        }

        /// <summary>
        /// The first call adds a one-effect group with the invincible effect and keeps its handle;
        /// the next call removes that group.
        /// </summary>
        public void ToggleInvincibility()
        {
            DBGame.Database db = World.GetDatabaseGame();

            if (invincibilityEnabled)
            {
                effectsManager.RemoveEffectGroup(invincibilityEffectHandle);
            }
            else
            {
                invincibilityEffectHandle = effectsManager.AddEffectGroup(
                    Enumerable.Repeat(db.m_globalEffects.m_invincible, 1), false);
            }

            invincibilityEnabled = !invincibilityEnabled;
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            // Unsubscribed in OnDestroy.
            gameplay = World.GetGlobalComponent<Game.GameplaySessionComponent>();
            gameplay.OnSessionFinished += OnSessionFinished;
            playerManager = World.GetGlobalComponent<Game.PlayerManagerComponent>();
            losManager = World.GetGlobalComponent<LineOfSightManagerComponent>();
            ambienceManager = World.GetGlobalComponent<Game.AmbienceManagerComponent>();

            #region Visuals
            // The visual mesh is created first because the interpolation, render manager and
            // MovementStateVisuals all use it.
            playerVisualMesh = GameObject.AddComponent<PlayerVisualMesh>(this);

            // Only clients smooth positions. Key frames are fed manually through OnMoveCharacter
            // for remote players below.
            if (!World.IsServer())
            {
                m_position_interpolation = playerVisualMesh.PlayerMesh.GameObject.AddComponent<Game.Components.Sim.ObjectPositionInterpolation>();
                m_position_interpolation.ManuallyUpdateKeyFrames = true;
            }
            
            characterRenderEffectManager = GameObject.AddComponent<TORBELIX.sim.CharacterRender.CharacterRenderManagerComponent>(this, playerVisualMesh);
            #endregion Visuals

            // Handle player scalling
            startSize = World.GetDatabaseGame().m_globalPlayerConfigs.m_size;
            // All later capsule dimensions scale from this size.
            GameObject.LocalScale = new Vector3(startSize, startSize, startSize);

            // Create the character controller's with the player's position in world.
            var characterControllerManager = World.GetGlobalComponent<PhysX::CharacterControllerManagerComponent>();
            // With size 1 the capsule is 1.8 high with a 0.4 radius; with size 1.2 it is 2.16 and
            // 0.48. The slope limit is sin 45°, about 0.707.
            var controllerDesc = new PhysX::CharacterControllerComponent.ControlledActorDesc
            {
                position = GameObject.WorldPosition,
                height = 1.8f * startSize,
                radius = 0.4f * startSize,
                slopeLimit = GameMath.Sin(Angle.FromDegrees(45f)),
                contactOffset = 0.2f,
                stepOffset = 0.45f,
                invisibleWallHeight = 0f,
                maxJumpHeight = 0.5f,
                proxyDensity = 10f,
                proxyScale = 0.9f,
                volumeGrowth = 1.5f,
                nonWalkableMode = PhysX.CharacterControllerComponent.ControllerNonWalkableMode.PreventClimbingAndForceSliding,
                climbingMode = PhysX.CharacterControllerComponent.CapsuleClimbingMode.Easy,
            };

            // An existing controller is reused. Every property is reassigned so that a reused
            // controller matches this description too.
            m_characterControler = GameObject.GetComponent<PhysX::CharacterControllerComponent>() ?? characterControllerManager.CreateCharacterControllerComponent(this.GameObject, controllerDesc);
            m_characterControler.Height = controllerDesc.height;
            m_characterControler.Radius = controllerDesc.radius;
            m_characterControler.SlopeLimit = controllerDesc.slopeLimit;
            m_characterControler.ContactOffset = controllerDesc.contactOffset;
            m_characterControler.StepOffset = controllerDesc.stepOffset;
            m_characterControler.MaxJumpHeight = controllerDesc.maxJumpHeight;
            m_characterControler.ProxyDensity = controllerDesc.proxyDensity;
            m_characterControler.ProxyScale = controllerDesc.proxyScale;
            m_characterControler.VolumeGrowth = controllerDesc.volumeGrowth;
            m_characterControler.NonWalkableMode = controllerDesc.nonWalkableMode;
            m_characterControler.ClimbingMode = controllerDesc.climbingMode;
            
            ((PhysX.PhysicsActorComponent)m_characterControler).CollisionLayer = CollisionLayersUtils.CharacterLayer;
            ((PhysX.PhysicsObjectComponent)m_characterControler).UserData = this;
            
            // Moves the capsule so its feet rather than its centre sit at the object position.
            m_characterControler.Teleport(GameObject.WorldPosition + Vector3.Up * m_characterControler.GetFeetOffset());

            #region SyncComponents
            // Create states synchronization managers
            m_syncManager = this.GameObject.GetComponent<MovementOptionallySynchronizedComponentManager>() ?? this.GameObject.AddComponent<MovementOptionallySynchronizedComponentManager>();
            // What the engine's replication sends of the player: its active movement sync.
            if (this.GameObject.GetComponent<TORBELIX.Online.PlayerSynchronizationComponent>() == null) this.GameObject.AddComponent<TORBELIX.Online.PlayerSynchronizationComponent>();

            // Each sync object gets this GameObject as parent before it is registered with the
            // sync manager.
            m_runSync = new CharacterRunOptionalSync();
            m_fallSync = new CharacterFallOptionalSync();
            m_ziplineSync = new CharacterZiplineOptionalSync();
            m_jetpackSync = new CharacterJetBootSync();
            m_jumpLadderSync = new JumpLadderOptionalSync();
            m_bounceBackSync = new CharacterServerBounceBackStateSync();
            m_jumpPadSync = new CharacterJumpPadOptionalSync();
            m_victorySync = new CharacterVictoryOptionalSync();
            m_introSync = new CharacterIntroOptionalSync();

            m_runSync.ParentObject = this.GameObject;
            m_fallSync.ParentObject = this.GameObject;
            m_ziplineSync.ParentObject = this.GameObject;
            m_jetpackSync.ParentObject = this.GameObject;
            m_jumpLadderSync.ParentObject = this.GameObject;
            m_bounceBackSync.ParentObject = this.GameObject;
            m_jumpPadSync.ParentObject = this.GameObject;
            m_victorySync.ParentObject = this.GameObject;
            m_introSync.ParentObject = this.GameObject;
            m_networkDataBuffer = this.GameObject.GetComponent<MovementNetworkDataBuffer>() ?? this.GameObject.AddComponent<MovementNetworkDataBuffer>();
            #endregion SyncComponents

            #region CharacterPhaseStates
            // Starts in the Game phase. From here on OnUpdate and OnConstantUpdate depend on it.
            m_phaseStateMachine = new CharacterPhaseStateMachine(this, DBGame.CharacterPhaseStateType.Game);
            #endregion CharacterPhaseStates

            #region playerMovementState
            // Create Movement State Machiene
            m_movementStateMachine = this.GameObject.GetComponent<MovementStateMachine>() ?? this.GameObject.AddComponent<MovementStateMachine>();
            // Feeds animation state, jump recharge and state sounds through
            // MovementStateChangeHandler.
            m_movementStateMachine.OnStateChange += MovementStateChangeHandler;

            // Remote players on clients push every move into the interpolation component.
            if (m_position_interpolation != null && IsLocalPlayer == false)
            {
                m_movementStateMachine.OnMoveCharacter += m_position_interpolation.OnParentObjectMoveEvent;
            }

            // Only the local player runs movement on per-frame updates.
            m_movementStateMachine.RunOnUpdate = IsLocalPlayer;

            // Create states in the movement state machine.
            m_runState = this.GameObject.GetComponent<CharacterRunState>() ?? this.GameObject.AddComponent<CharacterRunState>();
            m_standState = this.GameObject.GetComponent<CharacterStandState>() ?? this.GameObject.AddComponent<CharacterStandState>();
            m_fallState = this.GameObject.GetComponent<CharacterFallState>() ?? this.GameObject.AddComponent<CharacterFallState>();
            m_ziplineState = this.GameObject.GetComponent<CharacterZiplineState>() ?? this.GameObject.AddComponent<CharacterZiplineState>();
            m_jetpackState = this.GameObject.GetComponent<CharacterJetpackState>() ?? this.GameObject.AddComponent<CharacterJetpackState>();
            m_jumpLadderState = this.GameObject.GetComponent<CharacterJumpLadderState>() ?? this.GameObject.AddComponent<CharacterJumpLadderState>();
            m_bounceBackState = this.GameObject.GetComponent<CharacterServerBounceBackState>() ?? this.GameObject.AddComponent<CharacterServerBounceBackState>();
            m_jumpPadState = this.GameObject.GetComponent<CharacterJumpPadState>() ?? this.GameObject.AddComponent<CharacterJumpPadState>();
            m_victoryState = this.GameObject.GetComponent<CharacterVictoryState>() ?? this.GameObject.AddComponent<CharacterVictoryState>();
            m_introState = this.GameObject.GetComponent<CharacterIntroState>() ?? this.GameObject.AddComponent<CharacterIntroState>();

            // Sync registration and AddState both start with the intro and follow the same order.
            m_syncManager.RegisterComponent(m_introSync);
            m_syncManager.RegisterComponent(m_runSync);
            m_syncManager.RegisterComponent(m_fallSync);
            m_syncManager.RegisterComponent(m_ziplineSync);
            m_syncManager.RegisterComponent(m_jetpackSync);
            m_syncManager.RegisterComponent(m_jumpLadderSync);
            m_syncManager.RegisterComponent(m_bounceBackSync);
            m_syncManager.RegisterComponent(m_jumpPadSync);
            m_syncManager.RegisterComponent(m_victorySync);

            m_movementStateMachine.AddState(m_introState);
            m_movementStateMachine.AddState(m_runState);
            m_movementStateMachine.AddState(m_standState);
            m_movementStateMachine.AddState(m_fallState);
            m_movementStateMachine.AddState(m_ziplineState);
            m_movementStateMachine.AddState(m_jetpackState);
            m_movementStateMachine.AddState(m_jumpLadderState);
            m_movementStateMachine.AddState(m_bounceBackState);
            m_movementStateMachine.AddState(m_jumpPadState);
            m_movementStateMachine.AddState(m_victoryState);

            #endregion
            
            #region components
            // The machine stays disabled until BetaHackSpawnPlayer enables it.
            SetBehaviourAndVisualsEnabled(false);

            m_IndicatorEventReceiver = GameObject.AddComponent<Game.Components.Sim.HudIndicators.IndicatorEventReceiver>();
            m_indicatorSource = GameObject.AddComponent<Game.Components.Sim.HudIndicators.IndicatorSource>();

            var audio = GameObject.AddComponent<AudioActorComponent>();
            audio.CanMove = true;
            audio.FollowGameObject = true;

            // Reuses an existing effects manager if one is attached.
            effectsManager = GameObject.GetComponent<EffectManagerComponent>() ??
                             GameObject.AddComponent<EffectManagerComponent>();

            ProjectileManager = World.LevelComponents.GetComponent<Game.Components.Sim.Projectiles.ProjectileManagerComponent>() ?? World.LevelComponents.AddComponent<Game.Components.Sim.Projectiles.ProjectileManagerComponent>();
            // Assigning the property subscribes the weapon, equipment and consumable change
            // handlers.
            EquipmentComponent = this.GetComponent<EquipmentComponent>() ?? GameObject.AddComponent<EquipmentComponent>();
            // The drone manager lives on the interpolation object, so it exists only on clients.
            // There it is also told about the owner's death.
            droneManager = m_position_interpolation?.GetComponent<Game.Components.Sim.CharacterDroneManager>() ?? m_position_interpolation?.GameObject.AddComponent<Game.Components.Sim.CharacterDroneManager>();

            if (droneManager != null)
            {
                Died += droneManager.OnOwnerDeath;
            }

            // Only the local player listens to combat state, to switch the audio state.
            combatTracker = GameObject.AddComponent<CombatTracker>();

            if (IsLocalPlayer == true)
            {
                combatTracker.CombatStateChanged += OnCombatStateChanged;
                playerStateIdle = AudioTypes.StateActions.s_STATE_ACTION_PLAYER_IDLE.ToString();
                playerStateCombat = AudioTypes.StateActions.s_STATE_ACTION_PLAYER_COMBAT.ToString();
            }

            var db = World.GetDatabaseGame();
            
            // Reset player to default state
            EquipmentComponent.EquippedWeaponID = EquipmentComponent.DefaultWeaponID;
            // Starts from the default weapon and the null consumable and equipment entries, with
            // no consumable charges.
            EquipmentComponent.EquippedConsumableID = db.m_globalNullEntries.m_consumableNull;
            EquipmentComponent.ConsumableCharges = 0;
            EquipmentComponent.EquippedEquipmentID = db.m_globalNullEntries.m_equipmentNull;

            #endregion

            // Make all players but the local player invisible until they get in range.
            SetVisibility(IsLocalPlayer);

            // Assigned here because its setter writes into the state machine created above.
            MapBounds = gameplay.GetStartAreaAllBounds();

            // Create the MovementStateVisuals last, so that other components used by it always exist.
            if (!World.IsServer())
            {
                // Clients only. It is created last so that the state machine, World and visual
                // mesh it uses already exist.
                movementStateVisuals = new MovementStateVisuals(m_movementStateMachine, World, playerVisualMesh);
            }

            // Camera tuning is copied from the player config, replacing the field defaults.
            var playerConfig = db.m_globalPlayerConfigs;
            OpeningChestCameraDistanceGain = playerConfig.m_openingChestCameraDistanceGain;
            GrindRailCameraDistanceGain = playerConfig.m_grindRailCameraDistanceGain;
            OpeningChestCameraDistanceLerpInTime = playerConfig.m_openingChestCameraDistanceLerpInTime;
            GrindRailCameraDistanceLerpInTime = playerConfig.m_grindRailCameraDistanceLerpInTime;
            OpeningChestCameraDistanceLerpOutTime = playerConfig.m_openingChestCameraDistanceLerpOutTime;
            GrindRailCameraDistanceLerpOutTime = playerConfig.m_grindRailCameraDistanceLerpOutTime;
            m_playerCameraOffset = Game.Utils.DatabaseUtils.ToVector(db.Get(playerConfig.m_playerCameraOffset));

            // Re-arms the one-time game-start camera gain for the first DistanceGain read.
            m_GameStartDistanceGain = playerConfig.m_gameStartCameraDistanceGain;
            m_hasStartCameraDistApplied = false;

            m_cameraEndLerpTime = Time.FromSeconds(playerConfig.m_gameEndCameraLerpTime);
            m_cameraEndOffset = Game.Utils.DatabaseUtils.ToVector(db.Get(playerConfig.m_gameEndCameraOffset));

            DropAllOrbs(); // To assign the right XP info for the player

            if (IsLocalPlayer == true)
            {
                // Local-only shield audio hooks, removed again in OnDestroy.
                GameObject.AddHandler<Ability.ActivatedEventArgs>(Ability.ActivatedEvent, AbilityActivatedHandler);
                GameObject.AddHandler<Ability.ActivatedEventArgs>(Ability.DeactivatedEvent, AbilityDeactivatedHandler);
            }

            // The mesh now exists, so body parts assigned before OnCreate can finally be applied.
            UpdateVisuals(bodyParts);
        }

        /// <summary>
        /// Clients stop any running weapon fire sound when the session ends.
        /// </summary>
        void OnSessionFinished()
        {
            if (!World.IsServer())
            {
                PlayFireStopSound();
            }
        }

        /// <summary>
        /// Announcing destruction first lets anything holding this player as a target drop it. It
        /// then undoes the local combat and ability subscriptions and the session subscription.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            OnTargetDestroyed?.Invoke(this);

            if (IsLocalPlayer == true)
            {
                combatTracker.CombatStateChanged -= OnCombatStateChanged;
            }

            movementStateVisuals?.Dispose();
            movementStateVisuals = null;
            gameplay.OnSessionFinished -= OnSessionFinished;

            if (IsLocalPlayer == true)
            {
                GameObject.RemoveHandler<Ability.ActivatedEventArgs>(Ability.ActivatedEvent, AbilityActivatedHandler);
                GameObject.RemoveHandler<Ability.ActivatedEventArgs>(Ability.DeactivatedEvent, AbilityDeactivatedHandler);
            }
        }

        /// <summary>
        /// Damage audio is wired only while the component is active and unwired in OnDeactivate.
        /// </summary>
        public override void OnActivate()
        {
            base.OnActivate();
            OnDamaged += OnDamagedSound;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            OnDamaged -= OnDamagedSound;
        }

        /// <summary>
        /// Local player only, and only for a negative Delta. A female character adds a hurt voice
        /// on the object on top of the generic hurt sound.
        /// </summary>
        void OnDamagedSound(object sender, OnDamagedEventArgs args)
        {
            if (IsLocalPlayer == true)
            {
                if (args.Delta < 0) // Has player been damaged by something/someone ?
                {
                    if (IsFemale() == true)
                    {
                        this.GameObject.PlaySound(AudioTypes.SoundEffects.SFX_VO_FEMALE_HURT);
                    }

                    globalAudio?.PlaySound(AudioTypes.SoundEffects.SFX_COMMON_PLAYER_HURT_NOBUMP);
                }
            }
        }


        /// <summary>
        /// Relies on EquippedWeaponObjects never being null, which its setter guarantees.
        /// </summary>
        void UpdateInternalVisibility()
        {
            characterRenderEffectManager?.SetVisibility(IsVisible);

            foreach (var weaponObject in EquippedWeaponObjects)
            {
                weaponObject.Enabled = IsVisible;
            }
        }

        /// <summary>
        /// Moves the ray end back along the reversed direction until the offending coordinate lies
        /// on the bounds, with Rect X/Y meaning world X/Z. Direction (0.6, 0, 0.8) ending at (110,
        /// 0, 90) with XMax 100 moves back by 16.67 to (100, 0, 76.67).
        /// </summary>
        void ContainTravelRayWithinBounds(ref Line3 travelRay)
        {
            if (travelRay.End.X < MapBounds.X)
            {
                // Reverse X component of travel ray, push end back to border
                Vector3 travelReversed = -travelRay.NormalizedDirection;
                travelRay.End += (1.0f / travelReversed.X) * (MapBounds.X - travelRay.End.X) * travelReversed;
            }
            else if (travelRay.End.X > MapBounds.XMax)
            {
                // Reverse X component of travel ray, push end back to border
                Vector3 travelReversed = -travelRay.NormalizedDirection;
                travelRay.End += (1.0f / travelReversed.X) * (MapBounds.XMax - travelRay.End.X) * travelReversed;
            }

            if (travelRay.End.Z < MapBounds.Y)
            {
                // Reverse Z component of travel ray, push end back to border
                Vector3 travelReversed = -travelRay.NormalizedDirection;
                travelRay.End += (1.0f / travelReversed.Z) * (MapBounds.Y - travelRay.End.Z) * travelReversed;
            }
            else if (travelRay.End.Z > MapBounds.YMax)
            {
                // Reverse Z component of travel ray, push end back to border
                Vector3 travelReversed = -travelRay.NormalizedDirection;
                travelRay.End += (1.0f / travelReversed.Z) * (MapBounds.YMax - travelRay.End.Z) * travelReversed;
            }

            // Leave Y component of travel ray the same
        }

        /// <summary>
        /// Writes the field directly, so the local setter's joystick and HUD reactions do not run.
        /// </summary>
        void ServerSyncInteractingState(InteractionSync newServerInteraction)
        {
            currentLocalInteractingState = newServerInteraction;
        }

        /// <summary>
        /// Local, non-headless and with a HUD bridge only. The focal point is projected to the
        /// screen and the icon string is tried as an item name. An item with a WeaponDetail shows
        /// that detail's icon, title and ratings. Any other value shows the raw icon and title with
        /// zero ratings.
        /// </summary>
        void UpdateInteractionIcon()
        {
            if (IsLocalPlayer && !World.Headless)
            {
                if (hudUIBridge != null)
                {
                    Vector2 screenPos = World.MainCamera.WorldToScreen(FocalPoint, new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));

                    hudUIBridge.SetVisibility(HudElement.InteractionMarker, true);
                    hudUIBridge.UpdateInteractionMarker(screenPos);

                    DBGame.Database db = World.GetDatabaseGame();

                    // check if this is a weapon with a WeaponDetail entry
                    // check first for Item.
                    if(db.Find(CurrentLocalInteractingState.interactionIcon, out DBGame.Item.ID itemId))
                    {
                        var item = db.Get(itemId);
                        // if it check if there is a weapon detail
                        if(db.Find(itemId, out DBGame.WeaponDetail.ID weaponDetailID))
                        {
                            var weaponDetail = db.Get(weaponDetailID);
                            hudUIBridge.StartInteractionMarker((uint)(CurrentLocalInteractingState.time * 1000), weaponDetail.m_icon, weaponDetail.m_title, weaponDetail.m_damageRating, weaponDetail.m_rangeRating, weaponDetail.m_fireRateRating, CurrentLocalInteractingState.level);
                            return;
                        }
                    }

                    // default case
                    hudUIBridge.StartInteractionMarker((uint)(CurrentLocalInteractingState.time * 1000), CurrentLocalInteractingState.interactionIcon, CurrentLocalInteractingState.interactionTitle, 0, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Never plays on the server or without an equipped weapon. The local player hears the
        /// first-person begin sound through global audio, and others hear the third-person sound
        /// positioned on the object.
        /// </summary>
        public void PlayFireStartSound()
        {
            if (World.IsServer())
            {
                return;
            }

            if (this.EquipmentComponent == null || this.EquipmentComponent.EquippedWeapon == null)
            {
                return;
            }

            if (IsLocalPlayer == true)
            {
                globalAudio?.PlaySound(this.EquipmentComponent.EquippedWeapon.WeaponSound.m_1PBegin);
            }
            else
            {
                this.GameObject.PlaySound(this.EquipmentComponent.EquippedWeapon.WeaponSound.m_3PBegin);
            }
        }
        
        /// <summary>
        /// Same rules as PlayFireStartSound, using the end sounds.
        /// </summary>
        public void PlayFireStopSound()
        {
            if (World.IsServer())
            {
                return;
            }

            if (this.EquipmentComponent == null || this.EquipmentComponent.EquippedWeapon == null)
            {
                return;
            }

            if (IsLocalPlayer == true)
            {
                globalAudio?.PlaySound(this.EquipmentComponent.EquippedWeapon.WeaponSound.m_1PEnd);
            }
            else
            {
                this.GameObject.PlaySound(this.EquipmentComponent.EquippedWeapon.WeaponSound.m_3PEnd);
            }
        }

        /// <summary>
        /// Same rules as PlayFireStartSound, using the skill sounds.
        /// </summary>
        public void PlayWeaponSkillSound()
        {
            if (World.IsServer())
            {
                return;
            }

            if (this.EquipmentComponent == null || this.EquipmentComponent.EquippedWeapon == null)
            {
                return;
            }

            if (IsLocalPlayer == true)
            {
                globalAudio?.PlaySound(this.EquipmentComponent.EquippedWeapon.WeaponSound.m_1PSkill);
            }
            else
            {
                this.GameObject.PlaySound(this.EquipmentComponent.EquippedWeapon.WeaponSound.m_3PSkill);
            }
        }

        //*************************
        //Audio API
        void OnEquipmentComponentWeaponChanged(DBGame.Weapon.ID? oldWeapon, DBGame.Weapon.ID newWeapon)
        {
            // Re-raised before the sound so listeners see the new weapon first.
            OnPlayerWeaponChanged?.Invoke(oldWeapon, newWeapon);

            // A null old weapon marks the first equip, which stays silent.
            if (oldWeapon != null)
            {
                PlaySwapWeaponSound();
            }
        }

        /// <summary>
        /// Local only. Health is checked immediately, so a consumable gained while already below
        /// the trigger is used at once, and then the item's pickup sound plays.
        /// </summary>
        void OnPlayerConsumableChanged(DBGame.Consumable.ID? oldConsumable, DBGame.Consumable.ID newConsumable)
        {
            if (IsLocalPlayer == false)
            {
                return;
            }

            UseConsumableIfNecessary();

            DBGame.Database db = World.GetDatabaseGame();
            DBGame.Consumable consumableInfo = db.Get(newConsumable);
            DBGame.Item itemInfo = db.Get(consumableInfo.m_name);

            PlayPickUpItemSound(itemInfo);
        }

        /// <summary>
        /// Local only. The equipment entry is resolved to its item so PlayPickUpItemSound can find
        /// its sound.
        /// </summary>
        void OnPlayerEquipmentChanged(DBGame.EquipmentItem.ID? oldEquipment, DBGame.EquipmentItem.ID newEquipment)
        {
            if (IsLocalPlayer == false)
            {
                return;
            }

            DBGame.Database db = World.GetDatabaseGame();
            DBGame.EquipmentItem equipInfo = db.Get(newEquipment);
            DBGame.Item itemInfo = db.Get(equipInfo.m_name);

            PlayPickUpItemSound(itemInfo);
        }

        /// <summary>
        /// Server only and while alive. Being airborne or having an active move command creates a
        /// Steps indicator on every such tick.
        /// </summary>
        void UpdateMovementIndicator()
        {
            if (!IsAlive || !World.IsServer())
                return;

            bool isMoving = !m_movementStateMachine.IsGrounded || m_movementStateMachine.m_stateSharedData.m_movementCommand.HasActiveMovementCommand(m_movementStateMachine.m_stateSharedData.m_currentRelativePosition.GetWorldPosition());
            if (isMoving)
            {
                m_indicatorSource.CreateIndicator(DBGame.HudIndicatorTypes.Steps);
            }
        }

        /// <summary>
        /// The facing point comes from the target first, then the move direction, then the
        /// interaction look-at point, and finally the last movement extrapolated forward. Changes
        /// under 0.001 units are ignored, as is the Victory state. Multiplying by the sign of X
        /// makes the yaw signed.
        /// </summary>
        void UpdatePlayerOrientation()
        {
            if (IsAlive)
            {
                Vector3 currentPosition = m_movementStateMachine.m_stateSharedData.m_currentRelativePosition.GetWorldPosition();
                Vector2? orientationVector2D = null;

                if (Target != null)
                {
                    orientationVector2D = Target.WorldPosition.Sizzle.XZ;
                }
                else
                {
                    if (m_movementStateMachine.m_stateSharedData.m_movementCommand.HasActiveMovementCommand(currentPosition))
                    {
                        Vector3 desiredDirection = m_movementStateMachine.m_stateSharedData.m_movementCommand.GetMovementDirection(currentPosition);
                        orientationVector2D = (currentPosition + desiredDirection).Sizzle.XZ;
                    }
                    else if(CurrentLocalInteractingState.type != InteractionType.None && CurrentLocalInteractingState.optionalInteractionLookAtTarget != null)
                    { 
                        orientationVector2D = (CurrentLocalInteractingState.optionalInteractionLookAtTarget.Value.Sizzle.XZ);
                    } 
                    else
                    {
                        Vector3 pastPosition = m_movementStateMachine.m_stateSharedData.m_pastRelativePosition.GetWorldPosition();
                        orientationVector2D = currentPosition.Sizzle.XZ + (currentPosition.Sizzle.XZ - pastPosition.Sizzle.XZ);
                    }
                }

                if (orientationVector2D != null && m_movementStateMachine.CurrentStateKey != DBGame.MovementStateType.Victory)
                { 
                    var pointDirection = -(orientationVector2D.Value - currentPosition.Sizzle.XZ);
                    if (pointDirection.LengthSq > 1e-06f)
                    {
                        pointDirection.Normalize();
                        GameObject.WorldRotation = Quaternion.FromYawPitch(pointDirection.AngleBetweenUnit(Vector2.Down) * (float)GameMath.Sign(pointDirection.X), Angle.Zero);
                    }
                }
            }
        }

        /// <summary>
        /// The animation type changes only on a real key change. Jump recharging follows the
        /// per-state setting and defaults to off when none exists. Clients play enter sounds for
        /// jump pad and grind rail and an exit sound for grind rail.
        /// </summary>
        void MovementStateChangeHandler(IMovementState oldState, IMovementState newState)
        {
            if (!(oldState.Key == newState.Key))
            {
                AnimGraphMovementStateType = newState.Key;
            }

            DBGame.Database db = World.GetDatabaseGame();
            if (db.Find(newState.Key, out DBGame.CharacterMovementSetting.ID movementSettingId))
            {
                DBGame.CharacterMovementSetting moveSetting = db.Get(movementSettingId);
                jumpRecharging = moveSetting.m_isJumpRecharging;
            }
            else
            {
                jumpRecharging = false;
            }
            
            if (!World.IsServer())
            {
                // Play sound when entering state!
                switch (newState.Key)
                {
                    case DBGame.MovementStateType.JumpPad:
                        PlayJumpPadSound();
                        break;

                    case DBGame.MovementStateType.GrindRail:
                        PlaySlideMetalStart();
                        break;
                }

                // Play sound when exiting state!
                switch (oldState.Key)
                {
                    case DBGame.MovementStateType.GrindRail:
                        PlaySlideMetalEnd();
                        break;
                }
            }
        }

        /// <summary>
        /// Does nothing until OnCreate has built the mesh. Re-raising the weapon event with a null
        /// old weapon lets listeners re-bind to the new mesh.
        /// </summary>
        void UpdateVisuals(List<DBGame.BodyPart> bodyParts)
        {
            if (playerVisualMesh != null)
            {
                playerVisualMesh.SetBodyParts(bodyParts);
                playerVisualMesh.AddAnimEventHandler(OnAnimEvent);

                EquipmentComponent?.UpdateVisuals();
                OnPlayerWeaponChanged?.Invoke(null, EquipmentComponent.EquippedWeaponID);

                characterRenderEffectManager.NotifyMeshUpdated();
            }
        }

        /// <summary>
        /// Marking the shared data as dead and disabling simulation and scene queries stops the
        /// capsule from moving or being hit. The death timer starts before Died is raised.
        /// </summary>
        void OnDeath()
        {
            m_movementStateMachine.m_stateSharedData.m_isAlive = false;
            m_characterControler.EnableSimulation(false);
            m_characterControler.EnableSceneQuery(false);

            deathVFXTimer = Time.Zero;
            deathTimerActive = true;

            Died?.Invoke(this, lastDamageSource);
        }

        /// <summary>
        /// A target whose object is already disposed is ignored entirely, so the old target stays.
        /// Null clears the target and manual mode.
        /// </summary>
        void DoSetTarget(ITarget target, RemoteSource source = null)
        {
            if (target != null)
            {
                if (!target.GameObject.IsDisposed())
                {
                    ITarget oldTarget = Target;

                    Target = target;

                    OnPlayerTargetChanged?.Invoke(oldTarget, target);

                    if (target != null)
                    {
                        manualTargeting = true;
                    }
                }
            }
            else
            {
                Target = null;
                manualTargeting = false;
            }
        }

        /// <summary>
        /// A manual target is kept while alive; otherwise the first living target within the
        /// smallest of vision, aggro and weapon range is taken, and with 20, 15 and 12 the radius
        /// is 12. An AggroRange of 0 or a dead player leaves no target. The event fires only on a
        /// change.
        /// </summary>
        void UpdateTarget()
        {
            if (ManualTargeting)
            {
                if (Target != null && Target.IsAlive)
                {
                    return;
                }

                manualTargeting = false;
            }

            ITarget newTarget = null;
            if (AggroRange > 0.0f && IsAlive)
            {
                float range = GameMath.Min(VisionRange, AggroRange, EquipmentComponent.TargetRange);

                foreach (var aiTarget in losManager.FindValidTargetsOrderedByDistance(this, range))
                {
                    if (aiTarget.IsAlive)
                    {
                        newTarget = aiTarget;
                        break;
                    }
                }
            }

            if (newTarget != Target)
            {
                ITarget oldTarget = Target;

                Target = newTarget;

                OnPlayerTargetChanged?.Invoke(oldTarget, newTarget);
            }
        }

        /// <summary>
        /// Adds the recharge rate each tick, capped at capacity times ticks per charge. With
        /// capacity 3, 100 ticks per charge and rate 2, 298 ticks become 300 and then stay there.
        /// </summary>
        void UpdateJumpCharge()
        {
            if (jumpRecharging)
            {
                var minValue = (uint)(0);
                var maxValue = (uint)(JumpChargeCapacity * World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTicksPerCharge);
                var newValue = (uint)(JumpTicks + World.GetDatabaseGame().m_globalJumpConfigs.m_jumpTickRechargeRate);

                JumpTicks = Math.Min(maxValue, Math.Max(minValue, newValue));
            }
        }

        /// <summary>
        /// Runs on every health change, heals included. It uses a consumable only while alive and
        /// at or below the configured trigger.
        /// </summary>
        void UseConsumableIfNecessary()
        {
            var currentHealth = Health;

            // Is the player alive and health is below threshold?
            if (IsAlive && currentHealth <= HealthPackConfig.m_healthRemainingTrigger)
            {
                UseConsumeable();
            }
        }
        /// <summary>
        /// After the CheckAndInvoke step, the body resets animation variables, raises the reset
        /// event, zeroes velocity and returns to Idle.
        /// </summary>
        [ServerResponse]
        void SignalHealthEquipmentEffectsAndOrbsReset(RemoteSource source = null)
        {
            if (this.RemoteCall().CheckAndInvoke())
                return;

            playerVisualMesh.SetupDefaultAnimationGraphVariables();
            OnHealthEquipmentEffectsAndOrbsResetOnOrbsReset?.Invoke(this);

            m_movementStateMachine.SetWorldVelocity(Vector3.Zero);
            m_movementStateMachine.ChangeState(DBGame.MovementStateType.Idle);
        }
        #region SoundEvents

        /// <summary>
        /// Starting in the safe zone triggers its sounds only if the flag was previously false.
        /// </summary>
        public void PlaySoundOnGameBegin()
        {
            // Play Ingame
            globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_COMMON_INGAME_CUE_BEGIN]);

            // Play ambience material based on spawn point
            globalAudio?.PlaySound(ambienceManager?.GetZoneEnvironment(WorldPosition));

            LocalPlayerInSafeZone = true;
        }


        /// <summary>
        /// An item with a WeaponSound entry plays the equipped weapon's skill sound. One with an
        /// EquipmentItemSound plays first or third person by locality. Unknown items stay silent.
        /// </summary>
        public void PlayUseItemSound(DBGame.Item item)
        {
            if (item == null)
            {
                return;
            }

            DBGame.Database db = World.GetDatabaseGame();
            if (!db.Find(item.m_name, out DBGame.Item.ID itemId))
            {
                return;
            }

            if (db.Find(itemId, out DBGame.WeaponSound.ID weaponSoundId))
            {
                PlayWeaponSkillSound();
            }
            else if (db.Find(itemId, out DBGame.EquipmentItemSound.ID equipmentSoundId))
            {
                DBGame.EquipmentItemSound sound = db.Get(equipmentSoundId);
                if (IsLocalPlayer == true)
                {
                    globalAudio?.PlaySound(sound.m_1PSkill);
                }
                else
                {
                    this.GameObject.PlaySound(sound.m_3PSkill);
                }
            }
        }

        /// <summary>
        /// Only SMGs map the parameter, scaled by 9, so 0.5 sets the variable to 4.5.
        /// </summary>
        public void SetItemParameter(DBGame.Item item, float paramValue)
        {
            switch (item.m_type)
            {
                case DBGame.ItemType.SMG:
                    globalAudio?.SetVariable(AudioTypes.WPN_SMG_PITCHDOWN, (paramValue * 9));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The local player hears the first-person pad sound; others hear the jump pad end sound.
        /// </summary>
        void PlayJumpPadSound()
        {
            SoundEffects jumpPadType = IsLocalPlayer ? SoundEffects.SFX_SLED_1P_JUMP_PAD_ACTIVE : SoundEffects.SFX_SLED_JUMP_PAD_END;
            this.GameObject.PlaySound(AudioTypes.SoundEffectStrings[jumpPadType]);
        }

        public void PlaySlideMetalStart()
        {
            SoundEffects sfx = IsLocalPlayer ? SoundEffects.SFX_SLED_1P_SLIDE_METAL_START : SoundEffects.SFX_SLED_3P_SLIDE_METAL_START;
            this.GameObject.PlaySound(AudioTypes.SoundEffectStrings[sfx]);
        }

        public void PlaySlideMetalEnd()
        {
            SoundEffects sfx = IsLocalPlayer ? SoundEffects.SFX_SLED_1P_SLIDE_METAL_END : SoundEffects.SFX_SLED_3P_SLIDE_METAL_END;
            this.GameObject.PlaySound(AudioTypes.SoundEffectStrings[sfx]);
        }

        /// <summary>
        /// Posts the idle state and then the in-game end cue.
        /// </summary>
        public void StopGameAmbienceSounds()
        {
            globalAudio?.PlaySound(playerStateIdle);

            // Stop Ingame
            globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_COMMON_INGAME_CUE_END]);
        }

        /// <summary>
        /// A weapon takes precedence over an item. Common rarity selects the basic switch and any
        /// other rarity the gold one. With neither, no sound plays.
        /// </summary>
        public void PlayOpenChestSound(DBGame.Rarity rarity, bool containsWeapon, bool containsItem)
        {
            if (containsWeapon)
            {
                string soundKey = (rarity == DBGame.Rarity.Common) ? AudioTypes.BASIC_WEAPON : AudioTypes.GOLD_WEAPON;

                this.GameObject.SetSoundState(AudioTypes.States.SwitchCategories.ToString(), soundKey);
                this.GameObject.PlaySound(AudioTypes.SoundEffects.SFX_CHEST_OPEN); // Temporary
            }
            else if (containsItem)
            {
                string soundKey = (rarity == DBGame.Rarity.Common) ? AudioTypes.BASIC_ITEM : AudioTypes.GOLD_ITEM;

                this.GameObject.SetSoundState(AudioTypes.States.SwitchCategories.ToString(), soundKey);
                this.GameObject.PlaySound(AudioTypes.SoundEffects.SFX_CHEST_OPEN); // Temporary
            }
        }
        #endregion SoundEvents

        /// <summary>
        /// The local player switches the audio state between the combat and idle states.
        /// </summary>
        void OnCombatStateChanged(CombatTracker.CombatState previous, CombatTracker.CombatState next)
        {
            if (IsLocalPlayer == false)
            {
                return;
            }

            switch (next)
            {
                case CombatTracker.CombatState.InCombat:
                    globalAudio?.PlaySound(playerStateCombat);
                    break;

                case CombatTracker.CombatState.OutOfCombat:
                    globalAudio?.PlaySound(playerStateIdle);
                    break;
            }
        }

        /// <summary>
        /// Local only. Nothing plays once the session is in Ended or Results; chest kick and run
        /// step events play their sounds.
        /// </summary>
        void OnAnimEvent(object sender, AnimatorEventArgs e)
        {
            if (IsLocalPlayer == false)
            {
                return;
            }

            if (gameplay.GamePhase == Game.GameplaySessionComponent.GameSessionPhase.Ended ||
                gameplay.GamePhase == Game.GameplaySessionComponent.GameSessionPhase.Results)
            {
                return;
            }

            if (e.Name == PlayerVisualMesh.EVENT_KICKCHEST)
            {
                SoundEffects sfx = IsLocalPlayer ? SoundEffects.SFX_FOOTSTEPS_1P_IMPACT : SoundEffects.SFX_FOOTSTEPS_3P_IMPACT;
                this.GameObject.PlaySound(AudioTypes.SoundEffectStrings[sfx]);
            }
            else if (e.Name == PlayerVisualMesh.EVENT_RUNSTEP)
            {
                SoundEffects sfx = IsLocalPlayer ? SoundEffects.SFX_FOOTSTEPS_1P_RUN : SoundEffects.SFX_FOOTSTEPS_3P_RUN;
                this.GameObject.PlaySound(AudioTypes.SoundEffectStrings[sfx]);
            }
        }

        /// <summary>
        /// Only abilities whose visuals use the Shield effect stop the loop.
        /// </summary>
        void AbilityDeactivatedHandler(IRoutedEventNode sender, Ability.ActivatedEventArgs e)
        {
            if (e.AbilityActivated?.Visuals?.m_characterEffect == DBGame.CharacterRenderEffectTypes.Shield)
            {
                globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_PLAYER_POWER3_LOOP_STOP]);
            }
        }

        /// <summary>
        /// Starts the shield loop that AbilityDeactivatedHandler stops.
        /// </summary>
        void AbilityActivatedHandler(IRoutedEventNode sender, Ability.ActivatedEventArgs e)
        {
            if (e.AbilityActivated?.Visuals?.m_characterEffect == DBGame.CharacterRenderEffectTypes.Shield)
            {
                globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_PLAYER_POWER3_LOOP_START]);
            }
        }

        /// <summary>
        /// Maps notification types from the HUD to UI sounds. Unlisted types stay silent.
        /// </summary>
        private void HandleMessage(MessageData messageData)
        {
            switch (messageData.Config.m_name)
            {
                case DBGame.NotificationType.ItemCollect:
                case DBGame.NotificationType.ItemNeedWeapon:
                case DBGame.NotificationType.ItemNeedItem:
                case DBGame.NotificationType.ItemCollectInfo:
                    globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_UI_STANDBY_SELECT]);
                    break;

                case DBGame.NotificationType.KillAssist:
                    globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_GAME_KILL_ASSIST_1]);
                    break;

                case DBGame.NotificationType.Pickup:
                    globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_GAME_KILL_STREAK]);
                    break;

                case DBGame.NotificationType.BeingTargeted:
                    globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_WARNING_HIT_LOOP_START]);
                    break;

                case DBGame.NotificationType.HealthPack:
                    globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_GAME_CONSUMABLE_HEALTHPACK_2]);
                    break;

                case DBGame.NotificationType.OrbLevel:
                    globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_WAV_INVENTORY_SEL_LEVELUP]);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The local player hears a first-person death voice and the ambience and warning loops are
        /// stopped. Others play a third-person voice and the shared death sound on the object.
        /// </summary>
        private void PlaySoundsOnDead()
        {
            if (IsLocalPlayer == true)
            {
                this.GameObject.PlaySound(AudioTypes.SoundEffectStrings[IsFemale() ? SoundEffects.SFX_VO_FEMALE_DIE : SoundEffects.SFX_VO_MALE_DIE]);

                // Stop Stealth ambience sound
                ambienceManager?.SetZoneEnvironmentState();

                // Stop game ambience sound
                globalAudio?.PlaySound(playerStateIdle);

                globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_PLAYER_DEATH_WARNING_LOOP_STOP]);
            }
            else
            {
                this.GameObject.PlaySound(AudioTypes.SoundEffectStrings[IsFemale() ? SoundEffects.SFX_VO_FEMALE_DIE_3P : SoundEffects.SFX_VO_MALE_DIE_3P]);
                this.GameObject.PlaySound(AudioTypes.SoundEffects.SFX_COMMON_PLAYER_DEATH); // Needed by playerdeath
            }
        }

        /// <summary>
        /// Only the Ready state plays a sound, chosen per slot.
        /// </summary>
        void OnAbilityStateChanged(EquipmentComponent.AbilitySlot slot, EquipmentComponent.AbilityState newSpecialAbilityState)
        {
            switch(newSpecialAbilityState)
            {
                case EquipmentComponent.AbilityState.Ready:
                    globalAudio?.PlaySound(GetRechargeEndSnd(slot));
                    break;
            }
        }

        /// <summary>
        /// Only the Weapon and Equipment slots have a mapped sound.
        /// </summary>
        string GetRechargeEndSnd(EquipmentComponent.AbilitySlot slot)
        {
            switch (slot)
            {
                case EquipmentComponent.AbilitySlot.Weapon:
                    return AudioTypes.SoundEffectStrings[SoundEffects.SFX_COMMON_UNLOCK_ABILITY_WPN];

                case EquipmentComponent.AbilitySlot.Equipment:
                    return AudioTypes.SoundEffectStrings[SoundEffects.SFX_COMMON_UNLOCK_ABILITY_EQ];
            }

            return string.Empty;
        }

        /// <summary>
        /// Plays when at least one charge exists and the partial percent is exactly 0, as with 200
        /// ticks at 100 per charge.
        /// </summary>
        void OnPlayerAgilitySet(int value, int percent)
        {
            if (value > 0 && percent == 0)
            {
                globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_COMMON_CHARGE_COMPLETE]);
            }
        }

        /// <summary>
        /// A selected item plays the use sound; consumable sponsor items add a positioned sound.
        /// </summary>
        void OnSponserItemSelected(SponsorItemData? item)
        {
            if (!item.HasValue)
            {
                return;
            }

            globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_WAV_INVENTORY_SEL_USEITEM]);
            switch (item.Value.sponsorItem.m_type)
            {
                case DBGame.SponsorActionTypes.Consumable:
                    GameObject.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_GAME_CONSUMABLE_SPONSOR]);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// When CheckAndInvoke returns true the method returns early; otherwise it plays the first-
        /// or third-person release sound on the object.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Everyone, true)]
        void PlayJumpSound()
        {
            if (this.RemoteCall().CheckAndInvoke())
            {
                return;
            }

            // Play sound
            var sfx = IsLocalPlayer ? SoundEffects.SFX_SLED_1P_JUMP_RELEASE : SoundEffects.SFX_SLED_3P_JUMP_RELEASE;
            this.GameObject.PlaySound(AudioTypes.SoundEffectStrings[sfx]);
        }

        /// <summary>
        /// Local only. Called for weapon swaps that have a previous weapon.
        /// </summary>
        void PlaySwapWeaponSound()
        {
            if (IsLocalPlayer == false)
            {
                return;
            }

            globalAudio?.PlaySound(AudioTypes.SoundEffects.SFX_WAV_INVENTORY_SEL_EQUIPITEM);
        }

        /// <summary>
        /// Plays only when the item has an EquipmentItemSound with a non-empty pickup event.
        /// </summary>
        void PlayPickUpItemSound(DBGame.Item item)
        {
            if (item == null)
            {
                return;
            }

            DBGame.Database db = World.GetDatabaseGame();
            if (!db.Find(item.m_name, out DBGame.Item.ID itemId))
            {
                return;
            }

            if (db.Find(itemId, out DBGame.EquipmentItemSound.ID equipmentSoundId))
            {
                DBGame.EquipmentItemSound sound = db.Get(equipmentSoundId);
                if (string.IsNullOrEmpty(sound.m_pickup) == false)
                {
                    this.GameObject.PlaySound(sound.m_pickup);
                }
            }
        }

        /// <summary>
        /// Sets the in-game mood, re-posts the current combat or idle state, clears the zone
        /// ambience and starts the safe-zone ambience.
        /// </summary>
        void PlaySoundsInSafeZone()
        {
            // Get Into Safe zone
            globalAudio?.ChangeAudioState(AudioTypes.States.Mood, AudioTypes.INGAME);

            // Stop Combat or Idle Sounds
            globalAudio?.PlaySound(combatTracker.State == CombatTracker.CombatState.InCombat ? playerStateCombat : playerStateIdle);

            // Remove ambience sound
            ambienceManager?.SetZoneEnvironmentState();

            // Change zone ambience sound
            globalAudio?.PlaySound(AudioTypes.SoundEffectStrings[SoundEffects.SFX_AMBIENCE_SAFE_ZONE]);
        }

        /// <summary>
        /// The enum member's name is passed as the event string, unlike the SoundEffectStrings
        /// lookups used elsewhere.
        /// </summary>
        void PlaySoundsInROD()
        {
             globalAudio?.PlaySound(SoundEffects.SFX_AMBIENCE_ROD.ToString());
        }
    }
}
