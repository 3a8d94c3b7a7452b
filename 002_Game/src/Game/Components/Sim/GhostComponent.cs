/*
 * Implements a spectator ghost that the local end user steers around the map, either flying to
 * chosen points or following a player. Several properties are synchronized reliably. When the
 * synchronized ID matches the local session credential, the instance becomes the local ghost,
 * gains an EndUserGhostController, and builds a holographic player mesh from the synchronized body
 * part names. Only the local ghost runs the per-step state machine: a Spawning delay, a timed rise
 * out of the ground, then an Alive phase whose MovementState picks idling, flying to a point,
 * flying to a followed player or staying locked onto it. Height eases toward the terrain plus an
 * offset, and position is clamped to MapBounds. Camera code reads FocalPoint, FocalOffset and the
 * gain properties, and OnPostUpdate feeds the HUD marker for the spectated player.
 */
using DBGame;
using Game.Components.Sim.HudIndicators;
using TORBELIX;
using TORBELIX.sim;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Templates;
using SharedComponents;
using SharedComponents.UserInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using UserInterface;
using UserInterface.BridgeTypes;

namespace Game.Components.Sim
{
    /// <summary>
    /// GhostComponent exists only for the end user client for navigating the map.
    /// </summary>
    [Synchronizable]
    public sealed class GhostComponent : SpatialObject, IControllable, GameCameraComponent.ICameraFocus, ISettableVisiblity
    {
        /// <summary>
        /// Uniform scale factor. The setter immediately pushes it to all three axes of the object's
        /// local scale, so 2 gives a scale of (2, 2, 2).
        /// </summary>
        private float size = 1f;
        public float Size
        {
            get => size;
            set {
                size = value;
                GameObject.LocalScale = new Vector3(size, size, size);
            }
        }

        /// <summary>
        /// Rectangle that ClampMovementBounds uses to limit the ghost. Its X range applies to world
        /// X and its Y range applies to world Z.
        /// </summary>
        [SynchronizeReliable(false, -1, SynchronizeReliableAttribute.DirtyAttributeMode.NotifyAfterSetFunction)]
        public Rect MapBounds
        {
            get { return mapBounds; }
            set { NotifySet(ref mapBounds, value); }
        }

        private Player spectatedPlayer;

        /// <summary>
        /// Player shown by the HUD sponsored-player marker and targeted by GoToSponsoredPlayer.
        /// </summary>
        public Player SpectatedPlayer
        {
            get => spectatedPlayer;
            set
            {
                // Assigning the same player again does nothing, so the event and the bot setup run
                // only on a real change.
                if (spectatedPlayer != value)
                {
                    SyncSpectatedPlayer(value);

                    // Only on the local ghost, a newly spectated player that carries a
                    // BotPlayerController is reconfigured with Chase for both behaviour arguments.
                    if (isLocalPlayer)
                    {
                        BotPlayerController botPlayer = spectatedPlayer?.GetComponent<BotPlayerController>();
                        if (botPlayer != null)
                        {
                            botPlayer.ConfigureBot(AIBehaviours.Chase, AIBehaviours.Chase, false, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The ghost never dies, so subscriptions are silently dropped and no handler is ever
        /// raised.
        /// </summary>
        event DeathDelegate IControllable.Died
        {
            add { /* NoOp */ }
            remove { /* NoOp */ }
        }

        /// <summary>
        /// Raised from SyncSpectatedPlayer with the previous and new spectated player. Either
        /// argument may be null.
        /// </summary>
        public delegate void NewTargetPlayer(Player oldPlayer, Player newPlayer);
        public event NewTargetPlayer OnNewSpectatedPlayer;

        private Rect mapBounds;

        private Vector3 syncPosition;

        /// <summary>
        /// Rest is pushed here by OnConstantUpdate while Idle, so the Y component is eased and the
        /// X and Z components are held.
        /// </summary>
        public bool Autoplay => false;

        /// <summary>
        /// Reliably synchronized teleport position. A change moves the ghost at once and cancels
        /// any interpolation in progress.
        /// </summary>
        [SynchronizeReliable(false, -1, SynchronizeReliableAttribute.DirtyAttributeMode.NotifyAfterSetFunction)]
        public Vector3 SyncPosition
        {
            get { return syncPosition; }
            set
            {
                // The body runs only when NotifySet reports a changed value, so re-sending the
                // same position leaves movement untouched.
                if (NotifySet(ref syncPosition, value))
                {
                    // An active component moves through SetWorldPosition. An inactive one writes
                    // the GameObject position directly.
                    if (Active)
                    {
                        SetWorldPosition(value);
                    }
                    else
                    {
                        GameObject.WorldPosition = value;
                    }
                    // Collapsing both endpoints to the new XZ and switching to Idle stops a later
                    // step from pulling the ghost back toward an old target.
                    interpolateFrom = value.Sizzle.XZ;
                    interpolateTo = value.Sizzle.XZ;
                    movementState = MovementState.Idle;
                }
            }
        }

        /// <summary>
        /// Input is accepted only once the ghost has finished spawning and rising, in Phase.Alive.
        /// </summary>
        [Browsable(false)]
        [TemplateIgnore(true)]
        public bool ControlEnabled => phase == Phase.Alive;

        [Browsable(false)]
        [TemplateIgnore(true)]
        public float MovementSpeed
        {
            get => 1f;
            set { /* No-op */ }
        }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public bool IsInteractingServer => false; 

        [Browsable(false)]
        [TemplateIgnore(true)]
        public float StationaryTime { get; private set; }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public bool IsInteractingLocal => false;

        /// <summary>
        /// Once UpdateVisualMesh has added ObjectPositionInterpolation to the mesh object, the
        /// camera focuses on that object's position. Before that it uses the ghost's own position.
        /// </summary>
        [Browsable(false)]
        [TemplateIgnore(true)]
        public Vector3 FocalPoint
        {
            get
            {
                if(m_position_interpolation != null)
                {
                    return m_position_interpolation.GameObject.WorldPosition;
                }

                return GameObject.WorldPosition;

            }
        }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public Vector3 FocalOffset
        {
            get
            {
                // No offset while spawning or rising, so the camera stays on the raw position
                // during the intro.
                if (phase == Phase.Spawning || phase == Phase.ComingOutOfGround)
                {
                    return Vector3.Zero;
                }

                // With default values, following gives (0,0,0) minus (0,5,0), which is (0,-5,0).
                // Free movement gives CameraOffsetFreeMove, which defaults to zero.
                return following != null ? CameraOffsetFollow - GhostOffsetFollow : CameraOffsetFreeMove;
            }
        }

        /// <summary>
        /// Camera distance gain and its time both switch between the follow and free-move settings,
        /// depending on whether a player is being followed.
        /// </summary>
        [Browsable(false)]
        [TemplateIgnore(true)]
        public float DistanceGain => following != null ? CameraDistanceGainFollow : CameraDistanceGainFreeMove;

        [Browsable(false)]
        [TemplateIgnore(true)]
        public float DistanceGainTime => following != null ? CameraDistanceGainTimeFollow : CameraDistanceGainTimeFreeMove;

        [Browsable(false)]
        [TemplateIgnore(true)]
        public bool Grounded => true;

        [Browsable(false)]
        [TemplateIgnore(true)]
        public float DistanceLerpSpeed { get => 1f; }

        /// <summary>
        /// Reliably synchronized owner identifier. Setting it decides whether this instance is the
        /// local user's ghost.
        /// </summary>
        [Browsable(false)]
        [TemplateIgnore(true)]
        [SynchronizeReliable(false, -1, Ixtarex.Aspects.SynchronizeReliableAttribute.DirtyAttributeMode.NotifyAfterSetFunction)]
        public string ID
        {
            get => id;
            set
            {
                if (NotifySet(ref id, value))
                {
                    // Local ownership is decided by comparing this ID with the formatted
                    // credential of the local client session.
                    isLocalPlayer = World.GetClient().Session().Credential.FormattedCredential == ID;

                    if (isLocalPlayer)
                    {
                        // Only the local ghost receives the EndUserGhostController.
                        GameObject.AddComponent<EndUserGhostController>(this);
                    }
                    // The mesh needs both a local ID and body parts, so it is attempted from here
                    // and from the BodyPartNames setter, whichever of them completes the set last.
                    UpdateVisualMesh();
                }
            }
        }

        public bool CanBeOccludedByTerrain => false;
        public bool IsVisible => true;
        public bool IsAlive => false;

        public List<BodyPart> BodyParts
        {
            get { return bodyParts; }
            // Writing BodyPartNames first rebuilds bodyParts from the database and may build the
            // mesh. The following assignment then replaces that list with the caller's own
            // instances.
            set
            {
                BodyPartNames = new List<string>(value.Select(x => x.m_name));
                bodyParts = value;
            }
        }

        /// <summary>
        /// Reliably synchronized body part names. A receiving side rebuilds the BodyPart list from
        /// the game database.
        /// </summary>
        [SynchronizeReliable(false, -1, SynchronizeReliableAttribute.DirtyAttributeMode.NotifyAfterSetFunction)]
        public List<string> BodyPartNames
        {
            get => bodyPartNames; set
            {
                if (NotifySet(ref bodyPartNames, value))
                {
                    // The list is preallocated with one slot per name, and one entry is appended
                    // per name in order.
                    bodyParts = new List<BodyPart>(value.Count);
                    Database DBGame = World.GetDatabaseGame();
                    BodyPart.ID item = default(BodyPart.ID);
                    foreach (string name in bodyPartNames)
                    {
                        bool found = DBGame.Find(name, out item);
                        BodyPart entry = DBGame.Get(item);
                        bodyParts.Add(entry);
                    }
                    UpdateVisualMesh();
                }
            }
        }

        /// <summary>
        /// Tuning values that templates can override. MoveSpeed is in units per second. Hover and
        /// ghost offsets set how high above the ground the ghost floats, and the camera values feed
        /// the ICameraFocus properties.
        /// </summary>
        public float MoveSpeed { get; set; } = 10f;
        public float HoverHeightMin { get; set; } = -50f;
        public float HoverHeightLerpSpeed { get; set; } = 1f;
        public bool UseMaxDistanceFromPlayer { get; set; } = false;
        public float MaxDistanceFromPlayer { get; set; } = 25f;
        public float HeightInterpolationSpeed { get; set; } = 4f;
        public float CameraDistanceGainFreeMove { get; set; } = 0f;
        public float CameraDistanceGainFollow { get; set; } = 0f;
        public float CameraDistanceGainTimeFreeMove { get; set; } = 1f;
        public float CameraDistanceGainTimeFollow { get; set; } = 1f;
        public Vector3 CameraOffsetFreeMove { get; set; } = Vector3.Zero;
        public Vector3 CameraOffsetFollow { get; set; } = Vector3.Zero;
        public Vector3 GhostOffsetFreeMove { get; set; } = new Vector3(0, 5, 0);
        public Vector3 GhostOffsetFollow { get; set; } = new Vector3(0, 5, 0);
        public float SpectatedPlayerMarkerHeight { get; set; } = 2.5f;
        public Vector2 SpectatedPlayerMarkerUIOffset { get; set; } = new Vector2(0, -50f);

        /// <summary>
        /// Spawning lasts just over 2 seconds and the rise from the ground lasts 1 second, both
        /// counted by phaseTimer.
        /// </summary>
        public const float SpawnDelaySeconds = 2f;
        public const float ComingOutOfGroundSeconds = 1f;
        private const float PositionForwardOffsetFromDeath = 1.675f;
        /// <summary>
        /// Tap radius used to search for players to follow.
        /// </summary>
        private const float TapToSpectateDistance = 2f;
        private const float TapToSpectateDistanceSquared = TapToSpectateDistance * TapToSpectateDistance;
        /// <summary>
        /// Period in seconds after which uploadPositionTimer wraps back to zero.
        /// </summary>
        private const float UploadPositionTime = 0.25f;

        /// <summary>
        /// Movement submodes of the Alive phase. Tapping a player or a HUD request enters
        /// InterpolatingToFollow, which becomes Following on arrival. A point or direction command
        /// enters InterpolatingToPosition, which returns to Idle on arrival.
        /// </summary>
        private enum MovementState
        {
            Idle,
            InterpolatingToPosition,
            InterpolatingToFollow,
            Following
        }

        public string FedID;

        private string id;
        private bool updatedVisualMesh;

        private List<BodyPart> bodyParts;
        private List<string> bodyPartNames;
        private bool isLocalPlayer;
        private PlayerVisualMesh mesh;

        /// <summary>
        /// Lifecycle of the local ghost. The phases advance in order and never go back.
        /// </summary>
        private enum Phase
        {
            Spawning,
            ComingOutOfGround,
            Alive
        }

        private Phase phase;
        private float phaseTimer;

        /// <summary>
        /// XZ start and end of the current interpolation. interpolateFrom is also the reference
        /// that progress is measured from.
        /// </summary>
        private Vector2 interpolateFrom;
        private Vector2 interpolateTo;
        /// <summary>
        /// World position captured at the end of Spawning. It is the base of the rise out of the
        /// ground.
        /// </summary>
        private Vector3 startPosition;

        private GameBridgeComponent hud;
        private IndicatorEventReceiver indicatorEventReceiver;

        /// <summary>
        /// Player the ghost is flying toward or locked onto. A null value means free movement.
        /// </summary>
        [SynchronizeReliable(false, -1, SynchronizeReliableAttribute.DirtyAttributeMode.NotifyAfterSetFunction)]
        private Player following
        {
            get
            {
                return _following;
            }

            set
            {
                // Only a real change reaches the tracking event, so reassigning the same player
                // raises nothing.
                if (_following == value)
                    return;

                _following = value;
                RemoteNotifyFollowingHasChanged(value);
            }
        }

        /// <summary>
        /// Reports the new followed player, which may be null, together with this ghost's ID
        /// through the world event ghostFollowedPlayerEvent.
        /// </summary>
        private void RemoteNotifyFollowingHasChanged(Player _following)
        {
            World.RaiseEvent(GameTrackingComponent.ghostFollowedPlayerEvent, 
                new GameTrackingComponent.GhostFollowedPlayerArgs(_following, this.ID));
        }

        private Player _following;
        private ObjectPositionInterpolation m_position_interpolation;

        /// <summary>
        /// Adds the indicator receiver and, when a GameBridgeComponent bridge exists, subscribes to
        /// its request to go to the sponsored player. OnStop removes the same handler.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            indicatorEventReceiver = GameObject.AddComponent<IndicatorEventReceiver>();

            hud = this.GetBridge<GameBridgeComponent>();
            if (hud != null)
            {
                hud.GotoSponsoredPlayerRequested += GoToSponsoredPlayer;
            }
        }

        public override void OnStop()
        {
            base.OnStop();

            // The handler is detached and the bridge reference cleared, so a stopped ghost no
            // longer reacts to HUD requests or updates the marker.
            if (hud != null)
            {
                hud.GotoSponsoredPlayerRequested -= GoToSponsoredPlayer;
                hud = null;
            }
        }

        /// <summary>
        /// Advances the local ghost's state machine by one fixed step. Visibility is re-evaluated
        /// on every instance, but SetVisibility itself shows only the local ghost.
        /// </summary>
        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();

            if (isLocalPlayer)
            {
                phaseTimer += World.ConstantDeltaTime.Seconds;

                StationaryTime += World.ConstantDeltaTime.Seconds;

                switch (phase)
                {
                    case Phase.Spawning:
                        // Leaving Spawning switches the mesh to its ghost look and records the
                        // start height for the rise.
                        if (phaseTimer > SpawnDelaySeconds)
                        {
                            if (mesh != null) { mesh.SetGhost(); }
                            phase = Phase.ComingOutOfGround;
                            phaseTimer = 0f;
                            startPosition = GameObject.WorldPosition;
                        }
                        break;

                    case Phase.ComingOutOfGround:
                        // Cosine ease-in-out over ComingOutOfGroundSeconds. With progress 0 the
                        // value is 0, with 0.5 it is 0.5, and with 1 it is 1, so the rise starts
                        // and ends slowly.
                        float t = GameMath.Cos(Angle.FromRadians(GameMath.Pi + (phaseTimer / ComingOutOfGroundSeconds) * GameMath.Pi)) * 0.5f + 0.5f;
                        if (phaseTimer > ComingOutOfGroundSeconds)
                        {
                            // The value is clamped to exactly 1 on the final step, so the ghost
                            // ends precisely GhostOffsetFreeMove.Y (5 by default) above
                            // startPosition.
                            t = 1;
                            phase = Phase.Alive;
                            phaseTimer = 0f;
                        }
                        SetWorldPosition(startPosition + t * new Vector3(0, GhostOffsetFreeMove.Y, 0));
                        break;

                    case Phase.Alive:
                        StationaryTime += World.ConstantDeltaTime.Seconds;

                        // HandleInterpolatingToFollowState and HandleFollowingState read
                        // following, so those two states require a non-null followed player.
                        switch (movementState)
                        {
                            case MovementState.Idle:
                                InterpolateHeight(GhostOffsetFreeMove.Y);
                                break;
                            case MovementState.InterpolatingToPosition:
                                HandleInterpolatingToPositionState();
                                break;
                            case MovementState.InterpolatingToFollow:
                                HandleInterpolatingToFollowState();
                                break;
                            case MovementState.Following:
                                HandleFollowingState();
                                break;
                        }
                        break;
                }

                PeriodicallyUploadWorldPosition(GameObject.WorldPosition);
            }

            // Hidden during Spawning and shown from ComingOutOfGround onward.
            SetVisibility(phase > Phase.Spawning);
        }

        public override void OnPostUpdate()
        {
            base.OnPostUpdate();

            // Updates the HUD sponsored-player marker every frame for the local ghost.
            if (hud != null && isLocalPlayer)
            {
                if (SpectatedPlayer != null)
                {
                    // When the spectated player is alive and not already followed, the marker gets
                    // both its map XZ and a screen point 2.5 units above the player, shifted by
                    // (0,-50). Otherwise only the map position is sent.
                    if (following != SpectatedPlayer && SpectatedPlayer.IsAlive)
                    {
                        Vector3 markerWorldPos = new Vector3(SpectatedPlayer.GameObject.WorldPosition.X, SpectatedPlayer.GameObject.WorldPosition.Y + SpectatedPlayerMarkerHeight, SpectatedPlayer.GameObject.WorldPosition.Z);
                        Vector2 markerOffsettedScreenPos = WorldToScreenPosition(markerWorldPos) + SpectatedPlayerMarkerUIOffset;
                        hud.UpdateSponsoredPlayerMarker(SpectatedPlayer.GameObject.WorldPosition.Sizzle.XZ, markerOffsettedScreenPos);
                    }
                    else
                    {
                        hud.UpdateSponsoredPlayerMarker(SpectatedPlayer.GameObject.WorldPosition.Sizzle.XZ);
                    }
                }
            }
        }

        public void StopInteraction()
        {
            /* No-op */
        }

        public void SetInteractionTypeServer(InteractionType type, float duration = 0f, uint level = 0, string interactionIcon = "Chest", string interactionTitle = null, Vector3? optionalInteractionLookAtTarget = default(Vector3?))
        {
            /* No-op */
        }

        /// <summary>
        /// Tap handler. Among alive players within 2 units of the tapped point, it picks the
        /// closest one by squared distance; on a tie the later one wins. The ghost then starts
        /// flying to that player, and the method returns whether any player was picked.
        /// </summary>
        public bool InteractWithDesiredCoords(Vector3 value)
        {
            bool found = false;

            if (isLocalPlayer)
            {
                float distance = float.MaxValue;
                foreach (Player neighbour in spatialStructure.FindWithinSphere<Player>(value, TapToSpectateDistance))
                {
                    if (neighbour.IsAlive)
                    {
                        float tapDistance = Vector3.DistanceSq(value, neighbour.GameObject.WorldPosition);
                        if (tapDistance <= distance)
                        {
                            found = true;
                            following = neighbour;
                            distance = tapDistance;
                            interpolateFrom = GameObject.WorldPosition.Sizzle.XZ;
                            movementState = MovementState.InterpolatingToFollow;
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Starts a straight flight from the current XZ to the given point. Only the local ghost
        /// reacts.
        /// </summary>
        public void SetControllableDesiredCoords(Vector3 value, float minAcceptableDistance = 0f)
        {
            if (isLocalPlayer)
            {
                interpolateFrom = GameObject.WorldPosition.Sizzle.XZ;
                interpolateTo = value.Sizzle.XZ;
                movementState = MovementState.InterpolatingToPosition;
            }
        }

        /// <summary>
        /// Drops any followed player and flies toward the current position plus the given offset
        /// vector. For example, the value (3,0,4) from (10,y,10) targets XZ (13,14).
        /// </summary>
        public void SetControllableDesiredDirection(Vector3 value)
        {
            following = null;
            interpolateFrom = GameObject.WorldPosition.Sizzle.XZ;
            interpolateTo = (GameObject.WorldPosition + value).Sizzle.XZ;
            movementState = MovementState.InterpolatingToPosition;
        }

        public void SetInteractionTypeLocal(InteractionType type, float duration = 0f, uint level = 0, string interactionIcon = "Chest", string interactionTitle = null, Vector3? optionalInteractionLookAtTarget = default(Vector3?))
        {
            /* No-op */
        }

        public bool HasMovementCommand()
        {
            return false;
        }

        /// <summary>
        /// Only the local ghost is ever shown. Before UpdateVisualMesh has created the mesh, this
        /// call does nothing.
        /// </summary>
        public void SetVisibility(bool visible)
        {
            if (mesh != null)
            {
                bool shouldBeVisible = visible && isLocalPlayer;
                mesh.SetVisibility(shouldBeVisible);
            }
        }

        /// <summary>
        /// Announces the ghost to the global PlayerManagerComponent as soon as it is created.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();

            var manager = World.GetGlobalComponent<PlayerManagerComponent>();
            manager.OnGhostClientGhostCreated(this);
        }

        /// <summary>
        /// Hides the sponsored-player HUD panel when the local ghost goes away.
        /// </summary>
        protected override void OnDestroy()
        {
            if (isLocalPlayer)
            {
                hud?.SetVisibility(HudElement.HUD_PANEL_BR_SPONSORED_PLAYER, false);
            }
        }

        /// <summary>
        /// Builds the visual once: local ghost, non-empty ID and at least one body part are all
        /// required, and updatedVisualMesh blocks later rebuilds.
        /// </summary>
        private void UpdateVisualMesh()
        {
            if (isLocalPlayer && !string.IsNullOrEmpty(ID) && BodyParts != null && !BodyParts.None() && !updatedVisualMesh)
            {
                updatedVisualMesh = true;

                mesh = mesh ?? GameObject.AddComponent<PlayerVisualMesh>();
                if (mesh != null)
                {
                    mesh.SetBodyParts(BodyParts);
                    // The mesh starts hidden, and OnConstantUpdate reveals it after Spawning.
                    SetVisibility(false);

                    // Reuses an existing MaterialEffectComponent or adds one, then gives it the
                    // holographic character effect at intensity 0.6.
                    var material = (GameObject.GetComponent<MaterialEffectComponent>() ?? GameObject.AddComponent<MaterialEffectComponent>());

                    if (material != null)
                    {
                        material.EffectType = MaterialEffectComponent.Effect.Character_Holographic;
                        material.CharacterHoloData.Intensity = 0.6f;
                    }

                    // From now on FocalPoint follows this interpolation component on the mesh
                    // object.
                    m_position_interpolation = mesh.PlayerMesh.GameObject.AddComponent<ObjectPositionInterpolation>();
                }
            }
        }

        /// <summary>
        /// One step toward a fixed point. On arrival the state returns to Idle. Each step is then
        /// clamped to the map and height-eased to the free-move hover offset.
        /// </summary>
        private void HandleInterpolatingToPositionState()
        {
            bool moving = InterpolatePosition(interpolateFrom, interpolateTo);
            movementState = moving ? MovementState.InterpolatingToPosition : MovementState.Idle;
            ClampMovementBounds();
            InterpolateHeight(GhostOffsetFreeMove.Y);
        }

        /// <summary>
        /// The target is recomputed every step from the followed player's current XZ plus the
        /// follow offset, so a moving player is chased. Arrival switches to Following.
        /// </summary>
        private void HandleInterpolatingToFollowState()
        {
            bool moving = InterpolatePosition(interpolateFrom, following.WorldPosition.Sizzle.XZ + GhostOffsetFollow.Sizzle.XZ);
            movementState = moving ? MovementState.InterpolatingToFollow : MovementState.Following;
            ClampMovementBounds();
            InterpolateHeight(GhostOffsetFollow.Y);
        }

        /// <summary>
        /// Locks XZ onto the followed player plus GhostOffsetFollow, keeps the current height for
        /// HeightInterpolationSpeed to ease, and turns the ghost to face its motion.
        /// </summary>
        private void HandleFollowingState()
        {
            Vector3 newPosition = GameObject.WorldPosition;
            newPosition.X = following.GameObject.WorldPosition.X + GhostOffsetFollow.X;
            newPosition.Y = GameObject.WorldPosition.Y;
            newPosition.Z = following.GameObject.WorldPosition.Z + GhostOffsetFollow.Z;
            Vector3 direction = new Vector3(newPosition.X - GameObject.WorldPosition.X, 0, newPosition.Z - GameObject.WorldPosition.Z);

            SetWorldPosition(newPosition);
            ClampMovementBounds();
            InterpolateHeight(GhostOffsetFollow.Y);

            Vector3 normalizedDirection;
            // Moves shorter than 0.05 units (squared 0.0025) give no reliable heading. The ghost
            // then faces opposite the follow offset, or Vector3.Front when that offset has no XZ
            // part, as with the default (0,5,0).
            if (direction.LengthSq <= 0.0025f)
            {
                normalizedDirection = new Vector3(-GhostOffsetFollow.X, 0f, -GhostOffsetFollow.Z);
                if (normalizedDirection == Vector3.Zero)
                {
                    normalizedDirection = Vector3.Front;
                }
            }
            else
            {
                normalizedDirection = direction;
            }
            normalizedDirection = normalizedDirection.GetNormalized();

            GameObject.LocalRotation = Quaternion.LookRotation(-normalizedDirection, Vector3.Up);
        }

        /// <summary>
        /// Moves one fixed step along the straight from→to line. Progress is the distance already
        /// covered from 'from' plus MoveSpeed times the step, divided by the total distance. For
        /// example, from (0,0) to (10,0) while at (4,0), with MoveSpeed 10 and a 0.1 s step, t is
        /// 5/10, so the ghost lands at (5,0). The method returns false once t reaches 1.
        /// </summary>
        private bool InterpolatePosition(Vector2 from, Vector2 to)
        {
            bool moving = true;

            float totalDist = Vector2.Distance(from, to);
            float distFromStart = Vector2.Distance(from, GameObject.WorldPosition.Sizzle.XZ);
            distFromStart += World.ConstantDeltaTime.Seconds * MoveSpeed;
            // A zero-length path counts as already arrived, which avoids a division by zero.
            float t = totalDist == 0f ? 1f : distFromStart / totalDist;
            if (t >= 1f)
            {
                t = 1f;
                movementState = MovementState.Idle;
                moving = false;
            }

            Vector3 direction = new Vector3(to.X - from.X, 0f, to.Y - from.Y);
            float length = direction.Length;
            // Facing comes from the whole from→to line rather than from this step, and is left
            // unchanged when from and to coincide.
            if (length != 0)
            {
                direction = direction / length;
                GameObject.LocalRotation = Quaternion.LookRotation(direction * -1f, Vector3.Up);
            }

            Vector2 lerpPosition = Vector2.Lerp(from, to, t);
            SetWorldPosition(new Vector3(lerpPosition.X, GameObject.WorldPosition.Y, lerpPosition.Y));
            return moving;
        }

        /// <summary>
        /// Eases Y toward the ground height plus offset. A ground result exactly at ±500 counts as
        /// no hit, and targets below HoverHeightMin (-50) are ignored. The lerp factor is the step
        /// times HeightInterpolationSpeed, so a 0.1 s step at speed 4 closes 40% of the gap.
        /// </summary>
        private void InterpolateHeight(float offset)
        {
            int tryHeight = 500;
            Vector3 groundPos;
            if (collisionProvider.SnapCoordToGround(GameObject.WorldPosition, out groundPos, tryHeight, -tryHeight))
            {
                if (groundPos.Y != tryHeight && groundPos.Y != -tryHeight)
                {
                    groundPos += new Vector3(0, offset, 0);

                    if (groundPos.Y >= HoverHeightMin)
                    {
                        float y = GameMath.Lerp(GameObject.WorldPosition.Y, groundPos.Y, World.ConstantDeltaTime.Seconds * HeightInterpolationSpeed);
                        SetWorldPosition(new Vector3(GameObject.WorldPosition.X, y, GameObject.WorldPosition.Z));
                    }
                }
            }
        }

        /// <summary>
        /// Projects a world point to screen pixels with Y growing downward. Points at or behind the
        /// near plane are pushed toward the screen edge in their view-space XY direction, so the
        /// marker sits at the border instead of mirroring.
        /// </summary>
        private Vector2 WorldToScreenPosition(Vector3 position)
        {
            var camera = World.MainCamera;

            Vector4 viewSpace = camera.View * new Vector4(position, 1.0f);

            if (viewSpace.Z >= -camera.Near)
            {
                Vector2 projectedToXY = new Vector2(viewSpace.X, viewSpace.Y);
                var length = projectedToXY.Length;
                if (length > float.Epsilon)
                {
                    // The XY is normalized, doubled and clamped to [-1,1], then placed on the near
                    // plane, which projects it onto or beyond the viewport edge.
                    projectedToXY = projectedToXY.GetNormalized() * 2.0f;
                    projectedToXY = new Vector2(GameMath.Clamp(projectedToXY.X, -1, 1), GameMath.Clamp(projectedToXY.Y, -1, 1));
                    viewSpace = new Vector4(projectedToXY.X, projectedToXY.Y, -camera.Near, viewSpace.W);
                }
                else
                {
                    projectedToXY = new Vector2(1, 0);
                }
            }

            Vector4 projectedVector = World.MainCamera.Projection * viewSpace;
            // Maps NDC [-1,1] to [0,width] and flips Y. An NDC position of (0,0) maps to the
            // screen centre.
            return new Vector2(((projectedVector.X / projectedVector.W) * 0.5f + 0.5f) * RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height - ((projectedVector.Y / projectedVector.W) * 0.5f + 0.5f) * RenderTarget.ScreenRenderTarget.Height);
        }

        /// <summary>
        /// Handler for the HUD request. It flies the local ghost to the spectated player and then
        /// keeps following that player.
        /// </summary>
        private void GoToSponsoredPlayer()
        {
            if (isLocalPlayer && SpectatedPlayer != null)
            {
                following = SpectatedPlayer;
                interpolateFrom = GameObject.WorldPosition.Sizzle.XZ;
                movementState = MovementState.InterpolatingToFollow;
            }
        }

        /// <summary>
        /// Clamps X to MapBounds X..XMax and Z to Y..YMax. For example, with bounds (0,0,100,100),
        /// a position at X=120 becomes X=100.
        /// </summary>
        private void ClampMovementBounds()
        {
            Vector3 position = GameObject.WorldPosition;
            position.X = GameMath.Clamp(position.X, MapBounds.X, MapBounds.XMax);
            position.Z = GameMath.Clamp(position.Z, MapBounds.Y, MapBounds.YMax);
            GameObject.WorldPosition = position;
        }

        /// <summary>
        /// Adds the fixed step to uploadPositionTimer, wraps it to zero once it reaches
        /// UploadPositionTime, and reapplies the given position through SetWorldPosition.
        /// </summary>
        private void PeriodicallyUploadWorldPosition(Vector3 position)
        {
            RemoteCallContext client = this.RemoteCall(true);
            {
                uploadPositionTimer += World.ConstantDeltaTime.Seconds;

                if (uploadPositionTimer >= UploadPositionTime)
                {
                    uploadPositionTimer = 0f;
                }

                SetWorldPosition(position);
            }

        }

        private float uploadPositionTimer;

        private MovementState movementState;

        /// <summary>
        /// Stores the new spectated player before raising OnNewSpectatedPlayer, so handlers that
        /// read SpectatedPlayer already see the new value.
        /// </summary>
        private void SyncSpectatedPlayer(Player player)
        {
            var oldSpectatedPlayer = spectatedPlayer;
            spectatedPlayer = player;

            OnNewSpectatedPlayer?.Invoke(oldSpectatedPlayer, player);
        }
    }
}
