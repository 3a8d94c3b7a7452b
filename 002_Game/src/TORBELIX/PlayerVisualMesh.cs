/*
 * Drives a player's character-mesh animator from simulation state. On creation it loads a mesh
 * template, sets the skeleton, animation package and root state machine, and builds a struct that
 * caches animator variable indices by name; every write to the graph goes through that struct.
 * Once started, it turns the linked player's death, target, weapon, interaction, movement-state
 * and truce-mode events into animator variables and named events. Each update derives facing,
 * horizontal velocity, falling, locomotion angle and vertical aim, and for the local player a
 * smoothed head turn toward the nearest visible idle pickup or chest. Without a linked player,
 * velocity is estimated from the object's own position change between frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using TORBELIX.sim;
using TORBELIX.sim.Interactables;
using DBGame;
using Weapon = DBGame.Weapon;
using Ixtarex.Aspects;
using Game.Components;
using Game.Components.Sim.Character.MovementStateMachiene;

namespace TORBELIX
{
    /// <summary>
    /// With a linked player, several update steps fetch a MovementStateMachine from the same
    /// GameObject and read its shared relative position, so the object must carry one whenever a
    /// player is linked.
    /// </summary>
    [KeepInHeadlessMode(false)]
    public class PlayerVisualMesh : Component
    {
        #region Animation event names

        /// <summary>
        /// Event names are handed to Animator.RaiseEvent and have to match events in the graph
        /// configured in SetupDefaultAnimation. These two are public so other code can raise them
        /// as well; the rest are private to this component.
        /// </summary>
        public static string EVENT_KICKCHEST = "ChestKick";
        public static string EVENT_RUNSTEP = "RunStep";
        /// <summary>
        /// Raised after every clip-set swap, both for a real weapon change and when truce mode
        /// starts or ends, so the graph reacts the same way to either kind of swap.
        /// </summary>
        static string EVENT_WEAPON_CHANGE = "WeaponChange";
        static string EVENT_WEAPON_SPECIAL_CHARGING = "WeaponSpecialCharging";
        static string EVENT_WEAPON_SPECIAL_FIRING = "WeaponSpecialFiring";
        static string EVENT_WEAPON_SPECIAL_COOLDOWN = "WeaponSpecialCooldown";
        static string EVENT_WEAPON_SPECIAL_READY = "WeaponSpecialReady";
        static string EVENT_WEAPON_SPECIAL_DISABLED = "WeaponSpecialDisabled";
        /// <summary>
        /// Raised only by PlayIntro.
        /// </summary>
        static string EVENT_INTRO = "Intro";
        /// <summary>
        /// Each Start event is raised once on entering the matching movement state, together with
        /// setting the matching Is flag in the graph.
        /// </summary>
        static string EVENT_START_JETPACK = "StartJetPack";
        static string EVENT_START_JUMPLADDER = "StartJumpLadder";
        static string EVENT_START_JUMPPAD = "StartJumpPad";
        static string EVENT_START_RAILGRIND = "StartRailGrind";
        /// <summary>
        /// Raised on entering VICTORY; that state also clears all four traversal flags in the
        /// movement handler.
        /// </summary>
        static string EVENT_VICTORY = "Victory";

        #endregion

        //state variables used to calculate body segment orientation and update animator graph
        FastRandom rng = new FastRandom();
        /// <summary>
        /// Mirrors the PlayerAlive graph variable for SetVisibility; it starts true and only the
        /// Died handler changes it, always to false.
        /// </summary>
        bool playerAlive = true;
        /// <summary>
        /// Scratch list reused by GetInterestingObject on every call; it is cleared and refilled
        /// instead of reallocated, and 64 is only the starting capacity, so more candidates simply
        /// grow it.
        /// </summary>
        List<sim.Interactables.Interactable> interestingObjectCache = new List<Interactable>(capacity:64);
        /// <summary>
        /// The weapon the player really holds, stored even during truce mode so its clips can be
        /// restored when the truce ends; it first becomes the configured default weapon through
        /// SetupDefaultAnimationGraphVariables.
        /// </summary>
        DBGame.Weapon.ID currentWeaponID;

        /// <summary>
        /// Leaves linkedPlayer null, so OnStart subscribes to nothing and OnUpdate takes the
        /// position-difference path, which only writes velocity, speed, neutral blend values and
        /// the random number.
        /// </summary>
        public PlayerVisualMesh()
        {
        }

        /// <summary>
        /// Links the simulation player whose events and movement data drive this mesh; nothing else
        /// in the class assigns this field, so the link stays fixed for the component's lifetime.
        /// </summary>
        public PlayerVisualMesh(TORBELIX.sim.Player linkedPlayer)
        {
            this.linkedPlayer = linkedPlayer;
        }

        /// <summary>
        /// Resets per-run state before subscribing, so a restarted component begins outside truce
        /// mode and with INVALID_TYPE movement states; that makes the first real movement-state
        /// event always count as a change.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            truceModeEnabled = false;

            lastMovementState = MovementStateType.INVALID_TYPE;
            currentMovementState = MovementStateType.INVALID_TYPE;
            currentHeadTurnBlendRatio = 0;

            if (linkedPlayer != null)
            {
                // subscribe
                linkedPlayer.Died += LinkedPlayer_Died;
                // Every handler added here is removed in OnStop; the two lists must stay
                // identical, or a restarted component would receive events twice or keep receiving
                // them after stopping.
                linkedPlayer.OnPlayerTargetChanged += LinkedPlayer_OnPlayerTargetChanged;
                linkedPlayer.OnPlayerWeaponChanged += LinkedPlayer_OnPlayerWeaponChanged;
                linkedPlayer.OnInteracting += LinkedPlayer_OnInteracting;
                linkedPlayer.OnMovementStateTypeChanged += LinkedPlayer_OnMovementStateTypeChanged;
                linkedPlayer.OnTruceModeChanged += LinkedPlayer_OnTruceModeChanged;
            }
        }

        /// <summary>
        /// The player's events hold delegates that reference this component, so unsubscribing here
        /// is what stops a stopped component from still being invoked and kept reachable by the
        /// player.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();

            if (linkedPlayer != null)
            {
                // unsubscribe
                linkedPlayer.Died -= LinkedPlayer_Died;
                linkedPlayer.OnPlayerTargetChanged -= LinkedPlayer_OnPlayerTargetChanged;
                linkedPlayer.OnPlayerWeaponChanged -= LinkedPlayer_OnPlayerWeaponChanged;
                linkedPlayer.OnInteracting -= LinkedPlayer_OnInteracting;
                linkedPlayer.OnMovementStateTypeChanged -= LinkedPlayer_OnMovementStateTypeChanged;
                linkedPlayer.OnTruceModeChanged -= LinkedPlayer_OnTruceModeChanged;
            }
        }

        /// <summary>
        /// Head-turn smoothing speed. It is multiplied by frame time to get the lerp factor, so at
        /// 10 and a 0.016 s frame each update closes about 16% of the remaining gap to the look
        /// target.
        /// </summary>
        private const float lookAtTurnRate = 10f;

        public override void OnUpdate()
        {
            base.OnUpdate();

            // Facing axes are refreshed first because locomotion, aim and look-at all measure
            // angles against them in the same frame.
            OnUpdate_FixFacingDirections();

            Vector3 playerVelocity;
            if (linkedPlayer != null)
            {
                // Returns the horizontal velocity with Y zeroed; locomotion blending measures its
                // angle against this vector and the fresh facing axes.
                playerVelocity = OnUpdate_PlayerVelocityAndSpeed();
                float lowerBodyBlendAngleDeg = OnUpdate_LocomotionBlending(playerVelocity);
                OnUpdate_VerticalAiming();

                // Only the local player pays for the visibility line tests of the look-at search;
                // remote players keep the head-turn value last written, which
                // SetupDefaultAnimationGraphVariables sets to zero.
                if (this.linkedPlayer.IsLocalPlayer)
                {
                    OnUpdate_LeanLeftRight(lowerBodyBlendAngleDeg);
                    OnUpdate_LookAt();
                }

                // IsLocalPlayer is rewritten every frame, so a change in the player's local status
                // reaches the graph within one update.
                if (this.linkedPlayer.IsLocalPlayer)
                {
                    animationGraphVariables.IsLocalPlayer = true;
                }
                else
                {
                    animationGraphVariables.IsLocalPlayer = false;
                }
            }
            else
            {
                // calculate velocity from last position diff / time
                playerVelocity = (GameObject.WorldPosition - lastGhostSimPosition) / World.DeltaTime.Seconds;
                // The vertical part is dropped to match the linked path, so speed is horizontal
                // only; moving 0.1 sideways along X and 0.05 up in a 0.02 s frame gives velocity
                // (5, 0, 0) and speed 5.
                playerVelocity.Y = 0f;
                animationGraphVariables.PlayerVelocity = playerVelocity;
                animationGraphVariables.PlayerSpeed = playerVelocity.Length;
                // update the last ghost sim position
                lastGhostSimPosition = GameObject.WorldPosition;
                // Without a linked player there is no target or movement-state data, so the blend
                // angle and head turn are forced to neutral each frame.
                animationGraphVariables.LowerBodyBlendAngleDeg = 0f;
                animationGraphVariables.HeadTurnLeftRightBlendAmount = 0f;
            }

            // A fresh random value every frame lets the graph pick among variations; it is written
            // on both the linked and the unlinked path.
            animationGraphVariables.RandomNumber = rng.NextUInt();
        }

        /// <summary>
        /// Forwards to the character mesh, so the lookup runs against whichever skeleton is
        /// assigned at the time; SetBodyParts can switch it between the male and female skeleton
        /// files.
        /// </summary>
        public GameObject GetSkeletonChildObject(string childObjectName)
        {
            return PlayerMesh.GetSkeletonChildObject(childObjectName);
        }

        /// <summary>
        /// Builds the facing and right axes from the object's Front and Right, negated, projected
        /// onto the ground plane and renormalised, so every angle measured against them is a
        /// yaw-only comparison and a pitch of the object does not leak into blend values.
        /// </summary>
        private void OnUpdate_FixFacingDirections()
        {
            realPlayerFacingDirection.X = -GameObject.Front.X;
            realPlayerFacingDirection.Y = 0f;
            realPlayerFacingDirection.Z = -GameObject.Front.Z;
            realPlayerFacingDirection.Normalize();

            realPlayerFacingRightDirection.X = -GameObject.Right.X;
            realPlayerFacingRightDirection.Y = 0f;
            realPlayerFacingRightDirection.Z = -GameObject.Right.Z;
            realPlayerFacingRightDirection.Normalize();
        }

        /// <summary>
        /// Reads world velocity from the MovementStateMachine's shared relative position, decides
        /// the falling flag from its vertical part, then flattens the vector and writes velocity
        /// and speed.
        /// </summary>
        private Vector3 OnUpdate_PlayerVelocityAndSpeed()
        {
            Vector3 playerVelocity = GameObject.GetComponent<MovementStateMachine>().m_stateSharedData.m_currentRelativePosition.GetworldVelocity();
            // The double negation reduces to: state is JUMP, JUMP_PAD or JETPACK. Only in those
            // three states is falling evaluated; in every other state, for example RAILGRIND
            // moving downhill, PlayerFalling stays false.
            if (!(currentMovementState != MovementStateType.JUMP
                && currentMovementState != MovementStateType.JUMP_PAD)
                || currentMovementState == MovementStateType.JETPACK)
            {
                // Any downward speed beyond a tiny epsilon counts as falling, so at the top of a
                // jump (Y about 0) the flag is still false while a Y of -0.01 already sets it.
                if (playerVelocity.Y < -0.000001f)
                {
                    animationGraphVariables.PlayerFalling = true;
                }
                else
                {
                    animationGraphVariables.PlayerFalling = false;
                }
            }
            else
            {
                animationGraphVariables.PlayerFalling = false;
            }
            // Y is zeroed after the falling test so speed and blend angles use ground motion only;
            // a velocity of (3, -4, 4) reports speed 5 rather than about 6.4.
            playerVelocity.Y = 0f;
            animationGraphVariables.PlayerVelocity = playerVelocity;
            animationGraphVariables.PlayerSpeed = playerVelocity.Length;
            return playerVelocity;
        }

        /// <summary>
        /// Produces a 0..360 degree direction of travel relative to facing, turning clockwise
        /// through the right side, but only while the player has a target; without one it writes 0,
        /// so the graph treats all motion as forward.
        /// </summary>
        private float OnUpdate_LocomotionBlending(Vector3 _velocity)
        {
            bool onRightSide = false;
            float angleDeg = 0f;

            float cosAngle = realPlayerFacingDirection.Dot(_velocity);
            if (linkedPlayer?.Target != null)
            {
                // AngleBetween gives an unsigned value between 0 and 180, so the dot with the
                // right axis below decides which side the motion is on.
                Angle alpha = realPlayerFacingDirection.AngleBetween(_velocity);
                float cosAngleToRight = realPlayerFacingRightDirection.Dot(_velocity);

                // A dot of exactly zero counts as the right side, so moving straight ahead yields
                // 0 instead of 360.
                if (cosAngleToRight >= 0f)
                {
                    onRightSide = true;
                }
                else
                {
                    onRightSide = false;
                }

                angleDeg = alpha.Degrees;
                // A NaN angle is treated as straight ahead, so no NaN ever reaches the animator
                // variable.
                if (Single.IsNaN(angleDeg))
                {
                    angleDeg = 0f;
                }
                // Left-side angles are mirrored into the 180..360 range: moving 90 degrees to the
                // left gives alpha 90 and becomes 270, while 90 degrees to the right stays 90.
                if (!onRightSide)
                {
                    angleDeg = 360.0f - angleDeg;
                }
            }


            animationGraphVariables.LowerBodyBlendAngleDeg = angleDeg;


            return angleDeg;
        }

        private void OnUpdate_LeanLeftRight(float _lowerBodyBlendAngleDeg)
        {
            float amount = 0f;

            if (linkedPlayer?.Target != null)
            {
                float angleRemainder = _lowerBodyBlendAngleDeg;

                if (angleRemainder <= 90f)
                {
                    // leaning right
                    // no clamping needed - amount already clamped to 0..1
                    amount = angleRemainder / 90f;

                }
                else if (angleRemainder <= 180f)
                {
                    // leaning left
                    angleRemainder -= 90f;
                    amount = 1f - (angleRemainder / 90f);

                }
                else if (angleRemainder <= 270f)
                {
                    // leaning back
                    angleRemainder -= 180f;
                    amount = -(angleRemainder / 90f);

                }
                else if (angleRemainder <= 360f)
                {
                    // leaning right
                    angleRemainder -= 270f;
                    amount = -(1f - (angleRemainder / 90f));

                }
            }
        }

        /// <summary>
        /// Turns the pitch from the player's aim point to the current target into a -1..1 blend
        /// amount; with no target, or a target behind the player, it writes 0.
        /// </summary>
        private void OnUpdate_VerticalAiming()
        {
            float angleAimAtTarget = 0f;

            //set aim animation variable
            if (linkedPlayer.Target != null)
            {
                Vector3 playerAimPosition = GameObject.GetComponent<MovementStateMachine>().m_stateSharedData.m_currentRelativePosition.GetWorldPosition();
                // The aim origin is lifted half a unit above the simulated position before the
                // direction is taken, so the pitch is measured from that raised point.
                playerAimPosition.Y += 0.5f;

                Vector3 playerAimDirection = linkedPlayer.Target.WorldPosition - playerAimPosition;
                playerAimDirection.Normalize();

                // Targets behind the facing plane (negative dot) leave the amount at 0, so the
                // vertical aim pose is not driven by enemies behind the player.
                float dotFront = realPlayerFacingDirection.Dot(playerAimDirection);

                if (dotFront >= 0f)
                {
                    // The angle is measured around the flattened right axis, so it reflects how
                    // far the aim direction tilts up or down from the facing direction.
                    Angle alpha = Vector3.AngleAroundAxis(playerAimDirection, realPlayerFacingDirection, realPlayerFacingRightDirection);
                    angleAimAtTarget = alpha.Degrees;

                    // Clamped to plus or minus 90 degrees and then divided by 90: a target pitched
                    // 45 degrees gives a magnitude of 0.5, and anything at or beyond 90 saturates
                    // at 1.
                    angleAimAtTarget = GameMath.Clamp(angleAimAtTarget, -90f, 90f);

                    // 90 is max
                    angleAimAtTarget /= 90.0f;
                }
            }
            animationGraphVariables.AimVerticalBlendAmount = angleAimAtTarget;
        }

        /// <summary>
        /// Chooses what the head should glance at while the player is alive and has no target: the
        /// nearest idle gear pickup or idle chest interaction zone within vision range that has a
        /// clear line past static geometry. Returns null when no candidate qualifies or when the
        /// player is dead or targeting.
        /// </summary>
        private Interactable GetInterestingObject()
        {
            // Pickups qualify by being idle alone; interaction zones must also be of the Chest
            // interaction type.
            Func<InteractableVolume, bool> pickupSelectionCheck = (x) => x.CurrentState == InteractableVolume.State.Idle;
            Func<InteractableVolume, bool> chestInteractionsCheck = (x) => x.CurrentState == InteractableVolume.State.Idle && x.InteractionType == sim.InteractionType.Chest;

            if (linkedPlayer.IsAlive && linkedPlayer.Target == null)
            {
                // Cleared on every call, so results never carry over between frames; an object
                // that leaves range or stops being idle drops out on the next update.
                interestingObjectCache.Clear();
                foreach (var gearPickup in spatialStructure.FindWithinSphere<GearPickupComponent>(GameObject.WorldPosition, linkedPlayer.VisionRange, pickupSelectionCheck))
                {
                    interestingObjectCache.Add(gearPickup);
                }
                foreach (var interactable in spatialStructure.FindWithinSphere<InteractionZoneComponent>(GameObject.WorldPosition, linkedPlayer.VisionRange, chestInteractionsCheck))
                {
                    interestingObjectCache.Add(interactable);
                }

                // Ordering by squared distance gives the same order as true distance without
                // square roots; the loop returns at the first unblocked candidate, so line tests
                // only run for that candidate and any nearer ones that are blocked.
                foreach (Interactable candidate in interestingObjectCache.OrderBy(x => Vector3.DistanceSq(GameObject.WorldPosition, x.WorldPosition)))
                {
                    // close objects - skip anything that is visually blocked
                    Vector3 targetInteractionPoint = candidate.WorldPosition;
                    // The line ends 1.5 units above the object's position, so the visibility test
                    // aims at a raised point rather than at the object's base.
                    targetInteractionPoint.Y += 1.5f;

                    // Only static geometry blocks the line; other players or moving objects in
                    // between do not hide a candidate.
                    var hit = collisionProvider.CollideAnyWithLine(new Line3(linkedPlayer.FocalPoint, targetInteractionPoint), CollisionMask.STATIC_GEOMETRY);
                    if (!hit)
                    {
                        return candidate;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Last result of GetInterestingObject, refreshed on every local-player update; it is null
        /// whenever the player has a target or is dead.
        /// </summary>
        Interactable interestingObject;
        /// <summary>
        /// When true, weapon changes only update currentWeaponID and leave the flag clip set in
        /// place; OnStart resets it to false.
        /// </summary>
        private bool truceModeEnabled;

        /// <summary>
        /// Computes a head-turn target from the horizontal bearing to the interesting object and
        /// eases the written value toward it; with nothing to look at the target is 0, so the head
        /// drifts back to centre.
        /// </summary>
        private void OnUpdate_LookAt()
        {
            float angleLookTarget = 0f;
            interestingObject = GetInterestingObject();
            if (linkedPlayer.Target == null && interestingObject != null)
            {
                Vector3 playerLookPosition = GameObject.GetComponent<MovementStateMachine>().m_stateSharedData.m_currentRelativePosition.GetWorldPosition();
                // Both positions are flattened to Y 0, so height differences between player and
                // object never turn the head.
                playerLookPosition.Y = 0f;

                Vector3 lookTargetPosition = interestingObject.WorldPosition;
                lookTargetPosition.Y = 0f;

                Vector3 playerLookDirection = lookTargetPosition - playerLookPosition;
                playerLookDirection.Normalize();

                float dotFront = realPlayerFacingDirection.Dot(playerLookDirection);

                float angle = 0;
                // Objects behind the player leave the target at 0; after the side mirroring below,
                // an accepted angle therefore lies in 0..90 on the right or 270..360 on the left.
                if (dotFront >= 0f)
                {
                    angle = realPlayerFacingDirection.AngleBetween(playerLookDirection).Degrees;
                    if (Single.IsNaN(angle))
                    {
                        angle = 0f;
                    }
                    float cosAngleToRight = realPlayerFacingRightDirection.Dot(playerLookDirection);
                    if (cosAngleToRight < 0f)
                    {
                        angle = 360.0f - angle;
                    }

                    // The right side maps 0..90 degrees onto 0..2: an object 45 degrees to the
                    // right gives 1.0 and one at 90 degrees gives 2.0.
                    if (angle <= 90.0f)
                    {
                        angleLookTarget = angle / 90.0f;
                        angleLookTarget *= 2;
                    }
                    else if (angle <= 360.0f)
                    {
                        // The left side maps 270..360 onto -0.95..0: at 315 degrees the remainder
                        // is 45, giving -(1 - 0.5) = -0.5 and then -0.475 after the 0.95 scale,
                        // while 270 degrees gives -0.95.
                        angle -= 270.0f;
                        angleLookTarget = -(1.0f - (angle / 90.0f));
                        angleLookTarget *= 0.95f;
                    }
                }
            }

            // The blend factor is the turn rate times frame time: at 0.016 s it is 0.16, so a jump
            // in target from 0 to 1 reads about 0.16, 0.29 and 0.41 over three successive frames.
            currentHeadTurnBlendRatio = GameMath.LerpClamped(currentHeadTurnBlendRatio, angleLookTarget, lookAtTurnRate * World.DeltaTime.Seconds);
            animationGraphVariables.HeadTurnLeftRightBlendAmount = currentHeadTurnBlendRatio;
        }

        /// <summary>
        /// Rebuilds the visible character from body-part genes: it clears the current meshes, adds
        /// one gameplay-quality mesh per non-null part, then reconfigures skeleton and animation
        /// for the gender. It does nothing if there is no mesh component or the list is null or
        /// empty.
        /// </summary>
        public void SetBodyParts(IEnumerable<BodyPart> partList)
        {
            // Starts as female; the last non-null part's gender wins, and a list holding only null
            // entries still clears the meshes but keeps the female setup.
            BodyPartGenders drecGender = BodyPartGenders.Female;

            if (PlayerMesh == null || partList == null || !partList.Any())
            {
                return;
            }

            var partsAdded = new List<Game.CharacterAtlas.ObjectPart>();

            int objectsAdded = 0;

            // the player could be currently setup with idle animations which need stuff, so remove current meshed
            PlayerMesh.ClearMeshes();

            foreach (var partGene in partList)
            {
                if (partGene != null)
                {
                    drecGender = partGene.m_gender;

                    // A part whose mesh load returns null is simply passed over, and processing
                    // continues with the next part.
                    var meshObject = PlayerMesh.AddMesh(Game.CharacterDatabase.GetPartMeshFilename(partGene, Game.CharacterDatabase.MeshQuality.Gameplay));
                    if (meshObject != null)
                    {
                        Game.CharacterAtlas.ObjectPart objPart;
                        objPart.obj = meshObject;
                        objPart.part = partGene.m_type;
                        partsAdded.Add(objPart);
                    }
                    objectsAdded++;
                }
            }

            // Runs after all meshes are added. It replaces the animator-variable struct, which
            // discards every cached index, and rewrites the defaults, including PlayerTargeting
            // false and the default weapon's clips and currentWeaponID.
            SetupDefaultAnimation(drecGender);
        }

        /// <summary>
        /// Once the player has died, a visible mesh can still be hidden, but a hidden one can never
        /// be shown again: with playerAlive false and the mesh hidden, SetVisibility(true) has no
        /// effect.
        /// </summary>
        public void SetVisibility(bool visible)
        {
            if (playerAlive || PlayerMesh.Visible)
                PlayerMesh.Visible = visible;
        }

        /// <summary>
        /// Reports the mesh's actual visibility, which for a dead player can differ from the last
        /// value passed to SetVisibility.
        /// </summary>
        public bool IsVisible
        {
            get { return PlayerMesh.Visible; }
        }

        /// <summary>
        /// Sets only the IsGhost graph flag; nothing in this class writes it back to false.
        /// </summary>
        public void SetGhost()
        {
            // hack in to the idle state since we don't have them in the state graph
            animationGraphVariables.IsGhost = true;
        }

        /// <summary>
        /// Fires the intro event; if the mesh has no Animator the null-conditional call does
        /// nothing.
        /// </summary>
        public void PlayIntro()
        {
            PlayerMesh.Animator?.RaiseEvent(EVENT_INTRO);
        }

        #region IGameComponent implementation

        #region Child components

        /// <summary>
        /// The character mesh from the loaded template; OnCreate throws rather than leave it null,
        /// and members other than SetBodyParts use it without a null check.
        /// </summary>
        public Game.Components.CharacterMeshComponent PlayerMesh { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// The handler is added to the Animator's EventHandlers, so each call registers one more
        /// handler, and the same handler added twice runs twice.
        /// </summary>
        public void AddAnimEventHandler(AnimatorEventHandler handler)
        {
            PlayerMesh.Animator.EventHandlers += handler;
        }

        /// <summary>
        /// Builds the visual rig once: it loads the template as a child object, takes its character
        /// mesh, applies the female defaults, then fetches the collision and spatial-query services
        /// that the look-at search needs.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();

            // Load UI element (name is hardcoded until we support mods)
            GameObject dummyPlayer = GameObject.AddGameObjectFromFile("Templates/DummyPlayer.tx");
            dummyPlayer.Locked = true;
            dummyPlayer.CanSave = false;
            PlayerMesh = dummyPlayer.GetComponent<CharacterMeshComponent>();

            if (PlayerMesh == null)
            {
                // Failing here lets every later member dereference PlayerMesh; a template without
                // a CharacterMeshComponent aborts creation of this component.
                throw new NullReferenceException("Did not find CharacterMeshComponent in loaded template!");
            }

            // Female is the starting setup until SetBodyParts supplies real parts and their
            // gender.
            SetupDefaultAnimation(BodyPartGenders.Female);

            // The explicit cast throws InvalidCastException if the physics object does not
            // implement ICollisionHandler.
            collisionProvider = (ICollisionHandler)World.GetPhysics();
            spatialStructure = World.FindSpatialPartitioner();
        }

        /// <summary>
        /// Only Male selects the male skeleton and package; every other gender value gets the
        /// female ones. If the mesh has no Animator, only the skeleton changes and the existing
        /// variable struct is kept.
        /// </summary>
        private void SetupDefaultAnimation(BodyPartGenders gender)
        {
            // set skeleton
            if (gender == BodyPartGenders.Male)
            {
                PlayerMesh.Skeleton = "Assets/Models/Characters/skeletons/M1_Base_Skeleton.bdae";
            }
            else
            {
                PlayerMesh.Skeleton = "Assets/Models/Characters/skeletons/F1_Base_Skeleton.bdae";
            }

            if (PlayerMesh.Animator != null)
            {
                PlayerMesh.Animator.Character = "Player";
                PlayerMesh.Animator.AnimationPackage = (gender == BodyPartGenders.Male) ? "Male" : "Female";
                PlayerMesh.Animator.RootStateMachine = "Sim";

                // reacquire all animator vars
                animationGraphVariables = new AnimationGraphVariables(PlayerMesh);
                SetupDefaultAnimationGraphVariables();
            }
        }

        /// <summary>
        /// Writes neutral defaults and the default weapon's clips into the graph. It is public, so
        /// callers can reset the graph with it, but it also overwrites currentWeaponID with the
        /// default weapon; IsLocalPlayer is left untouched when no player is linked.
        /// </summary>
        public void SetupDefaultAnimationGraphVariables()
        {
            if (linkedPlayer != null)
            {
                if (linkedPlayer.IsLocalPlayer)
                {
                    animationGraphVariables.IsLocalPlayer = true;
                }
                else
                {
                    animationGraphVariables.IsLocalPlayer = false;
                }
            }
            animationGraphVariables.PlayerTargeting = false;
            animationGraphVariables.LowerBodyBlendAngleDeg = 0f;
            animationGraphVariables.HeadTurnLeftRightBlendAmount = 0f;
            animationGraphVariables.LeanLeftRightBlendAmount = 0f;

            Database db = World.GetDatabaseGame();
            // Routed through the weapon method, so during truce mode this only records the default
            // as the current weapon and leaves the flag clips in place.
            Update_AnimGraphVars_WeaponAnimations(db.m_globalPlayerConfigs.m_defaultWeapon);
        }

        /// <summary>
        /// Callback for player being killed. Set the playerAlive variable to false.
        /// </summary>
        /// <param name="player">A reference to the player that died.</param>
        /// <param name="source">A reference to the source that killed the player.</param>
        private void LinkedPlayer_Died(Player player, DamageSource? source)
        {
            // Both the graph flag and the local copy go false; nothing in this class sets either
            // back to true, so the component treats death as final.
            animationGraphVariables.PlayerAlive = false;
            playerAlive = false;
        }

        /// <summary>
        /// PlayerTargeting becomes false when the target is cleared; the per-frame locomotion, aim
        /// and look-at code reads linkedPlayer.Target directly rather than this flag.
        /// </summary>
        private void LinkedPlayer_OnPlayerTargetChanged(ITarget oldTarget, ITarget newTarget)
        {
            // Update AnimatorVariable PlayerTargeting
            animationGraphVariables.PlayerTargeting = (newTarget != null);
        }

        /// <summary>
        /// The previous weapon is ignored; the new one always passes through the truce check before
        /// the change event is raised, so the event fires even while the flag clips stay in place.
        /// </summary>
        private void LinkedPlayer_OnPlayerWeaponChanged(Weapon.ID? oldWeapon, Weapon.ID newWeapon)
        {
            // change animations to new weapon
            Update_AnimGraphVars_WeaponAnimations(newWeapon);
            PlayerMesh.Animator?.RaiseEvent(EVENT_WEAPON_CHANGE);
        }

        /// <summary>
        /// Records the weapon first, then, unless truce mode is on, resolves the weapon to its
        /// animation group in the database and pushes that group's clip names.
        /// </summary>
        void Update_AnimGraphVars_WeaponAnimations(Weapon.ID weaponID)
        {
            // keep track of our current weapon always, so we can change back to it when truce mode ends
            currentWeaponID = weaponID;

            if (truceModeEnabled) 
                return;

            // The database is queried for the weapon record and then for its animation group; the
            // group, not the weapon, holds the clip names.
            Database db = World.GetDatabaseGame();
            Weapon weapon = db.Get(weaponID);
            Item item = db.Get(weapon.m_name);
                        
            // And modify the AnimatorVariables accordingly
            Update_AnimGraphVars_WeaponAnimationsFromAnimGroupID(weapon.m_animGroup);
        }

        /// <summary>
        /// Copies every clip name of one animation group into the matching string variable, so
        /// switching groups replaces the whole clip set in one call; both weapons and the truce
        /// flag group go through here.
        /// </summary>
        private void Update_AnimGraphVars_WeaponAnimationsFromAnimGroupID(WeaponAnimation.ID weaponAnimID)
        {
            Database db = World.GetDatabaseGame();
            WeaponAnimation weaponAnim = db.Get(weaponAnimID);

            // WARNING: Be careful when renaming the AnimatorVars in the blendgraph since we manually set them in this list
            // DO NOT FORGET TO ALSO UPDATE THESE STRINGS!
            animationGraphVariables.ClipName_ShootSpecialWarmupCentre = weaponAnim.m_shootSpecialWarmupCentre;
            animationGraphVariables.ClipName_ShootSpecialWarmupUp = weaponAnim.m_shootSpecialWarmupUp;
            animationGraphVariables.ClipName_ShootSpecialWarmupDown = weaponAnim.m_shootSpecialWarmupDown;
            animationGraphVariables.ClipName_ShootSpecialCentre = weaponAnim.m_shootSpecialCentre;
            animationGraphVariables.ClipName_ShootSpecialUp = weaponAnim.m_shootSpecialUp;
            animationGraphVariables.ClipName_ShootSpecialDown = weaponAnim.m_shootSpecialDown;
            animationGraphVariables.ClipName_AimCentre = weaponAnim.m_aimCentre;
            animationGraphVariables.ClipName_AimUp = weaponAnim.m_aimUp;
            animationGraphVariables.ClipName_AimDown = weaponAnim.m_aimDown;

            // The run, traversal, jump and interaction clips below follow the same rule as those
            // above: a variable name that the graph lacks throws NullReferenceException on its
            // first write, which stops the remaining assignments in this method.
            animationGraphVariables.ClipName_RunForward = weaponAnim.m_runForward;
            animationGraphVariables.ClipName_RunBackward = weaponAnim.m_runBackward;
            animationGraphVariables.ClipName_RunLeft = weaponAnim.m_runLeft;
            animationGraphVariables.ClipName_RunRight = weaponAnim.m_runRight;
            animationGraphVariables.ClipName_WeaponIdle = weaponAnim.m_weaponIdle;
            animationGraphVariables.ClipName_WeaponDraw = weaponAnim.m_weaponDraw;
            animationGraphVariables.ClipName_WeaponJetBoots = weaponAnim.m_weaponJetBoots;
            animationGraphVariables.ClipName_WeaponJumpPad = weaponAnim.m_weaponJumpPad;
            animationGraphVariables.ClipName_WeaponJumpLadder = weaponAnim.m_weaponJumpLadder;
            animationGraphVariables.ClipName_WeaponRailGrindForward = weaponAnim.m_weaponRailGrindForward;
            animationGraphVariables.ClipName_WeaponRailGrindBackward = weaponAnim.m_weaponRailGrindBackward;
            animationGraphVariables.ClipName_WeaponRailGrindLeft = weaponAnim.m_weaponRailGrindLeft;
            animationGraphVariables.ClipName_WeaponRailGrindRight = weaponAnim.m_weaponRailGrindRight;
            animationGraphVariables.ClipName_IdleToRunForward = weaponAnim.m_idleToRunForward;
            animationGraphVariables.ClipName_RunToIdle = weaponAnim.m_runToIdle;
            animationGraphVariables.ClipName_JumpLaunchForward = weaponAnim.m_jumpLaunchForward;
            animationGraphVariables.ClipName_JumpLoopForward = weaponAnim.m_jumpLoopForward;
            animationGraphVariables.ClipName_JumpLandForward = weaponAnim.m_jumpLandForward;
            animationGraphVariables.ClipName_JumpLaunchMid = weaponAnim.m_jumpLaunchMid;
            animationGraphVariables.ClipName_JumpLoopMid = weaponAnim.m_jumpLoopMid;
            animationGraphVariables.ClipName_JumpLandMid = weaponAnim.m_jumpLandMid;
            animationGraphVariables.ClipName_Interact = weaponAnim.m_interact;
        }


        /// <summary>
        /// The interaction type reaches the graph as a uint through the PlayerInteracting setter,
        /// so the graph sees the enum's numeric value.
        /// </summary>
        private void LinkedPlayer_OnInteracting(sim.InteractionType interacting)
        {
            // Update AnimatorVariable PlayerInteracting
            animationGraphVariables.PlayerInteracting = interacting;
        }


        private void LinkedPlayer_OnSpecialAbilityStateChanged(EquipmentComponent.AbilityState newSpecialAbilityState)
        {
            // If we changed states, update to that new state
            if (currentSpecialAbilityState != newSpecialAbilityState)
            {
                // Update our known states
                lastSpecialAbilityState = currentSpecialAbilityState;
                currentSpecialAbilityState = newSpecialAbilityState;

                bool isFiring = false;

                switch (newSpecialAbilityState)
                {
                    case EquipmentComponent.AbilityState.Charging:
                        PlayerMesh.Animator?.RaiseEvent(EVENT_WEAPON_SPECIAL_CHARGING);
                        isFiring = true;
                        break;

                    case EquipmentComponent.AbilityState.Firing:
                        PlayerMesh.Animator?.RaiseEvent(EVENT_WEAPON_SPECIAL_FIRING);
                        isFiring = true;
                        break;

                    case EquipmentComponent.AbilityState.Cooldown:
                        PlayerMesh.Animator?.RaiseEvent(EVENT_WEAPON_SPECIAL_COOLDOWN);
                        break;

                    case EquipmentComponent.AbilityState.Ready:
                        PlayerMesh.Animator?.RaiseEvent(EVENT_WEAPON_SPECIAL_READY);
                        break;

                    case EquipmentComponent.AbilityState.Disabled:
                        PlayerMesh.Animator?.RaiseEvent(EVENT_WEAPON_SPECIAL_DISABLED);
                        break;
                }

                animationGraphVariables.IsSpecialFiring = isFiring;
            }
        }

        /// <summary>
        /// Acts only on a real change and raises at most one start event per change; each traversal
        /// state sets its own flag true and the other three false, so at most one of the four is
        /// true at a time.
        /// </summary>
        private void LinkedPlayer_OnMovementStateTypeChanged(MovementStateType newMovementState)
        {
            // If we changed states, update to that new state
            if (currentMovementState != newMovementState)
            {
                // Update our known states
                lastMovementState = currentMovementState;
                currentMovementState = newMovementState;

                // VICTORY also falls through to the final else below, so entering it raises the
                // Victory event and clears all four traversal flags.
                if (newMovementState == MovementStateType.VICTORY)
                {
                    PlayerMesh.Animator?.RaiseEvent(EVENT_VICTORY);
                }

                if (newMovementState == MovementStateType.JETPACK)
                {
                    PlayerMesh.Animator?.RaiseEvent(EVENT_START_JETPACK);
                    animationGraphVariables.IsRailgrinding = false;
                    animationGraphVariables.IsJetPack = true;
                    animationGraphVariables.IsJumpLadder = false;
                    animationGraphVariables.IsJumpPad = false;
                }
                else if (newMovementState == MovementStateType.JUMP_LADDER)
                {
                    PlayerMesh.Animator?.RaiseEvent(EVENT_START_JUMPLADDER);
                    animationGraphVariables.IsRailgrinding = false;
                    animationGraphVariables.IsJetPack = false;
                    animationGraphVariables.IsJumpLadder = true;
                    animationGraphVariables.IsJumpPad = false;
                }
                else if (newMovementState == MovementStateType.JUMP_PAD)
                {
                    PlayerMesh.Animator?.RaiseEvent(EVENT_START_JUMPPAD);
                    animationGraphVariables.IsRailgrinding = false;
                    animationGraphVariables.IsJetPack = false;
                    animationGraphVariables.IsJumpLadder = false;
                    animationGraphVariables.IsJumpPad = true;
                }
                else if (newMovementState == MovementStateType.RAILGRIND)
                {
                    PlayerMesh.Animator?.RaiseEvent(EVENT_START_RAILGRIND);
                    animationGraphVariables.IsRailgrinding = true;
                    animationGraphVariables.IsJetPack = false;
                    animationGraphVariables.IsJumpLadder = false;
                    animationGraphVariables.IsJumpPad = false;
                }
                else
                {
                    // Any other state, JUMP for example, clears all four flags without raising an
                    // event.
                    animationGraphVariables.IsRailgrinding = false;
                    animationGraphVariables.IsJetPack = false;
                    animationGraphVariables.IsJumpLadder = false;
                    animationGraphVariables.IsJumpPad = false;
                }
            }
        }

        /// <summary>
        /// Ignores repeated values, then refreshes the equipment visuals and swaps clip sets:
        /// entering uses the flag animation group from the global variables, leaving re-applies
        /// currentWeaponID, which is the newer weapon if the player switched during the truce.
        /// </summary>
        private void LinkedPlayer_OnTruceModeChanged(bool newTruceModeState)
        {
            if (truceModeEnabled == newTruceModeState)
            {
                return;
            }

            // Set before the swap because Update_AnimGraphVars_WeaponAnimations returns early
            // while this is true; leaving truce must clear it first or the restore would be
            // skipped.
            truceModeEnabled = newTruceModeState;

            // update stuff
            linkedPlayer?.EquipmentComponent?.UpdateVisuals();

            if (truceModeEnabled)
            {
                // enter truce mode
                Database db = World.GetDatabaseGame();
                // The flag group goes straight to the clip copy, bypassing the weapon method, so
                // currentWeaponID keeps the real weapon.
                Update_AnimGraphVars_WeaponAnimationsFromAnimGroupID(db.m_globalVariables.m_flagAnimGroup);
            }
            else
            {
                // return to previously selected weapon
                Update_AnimGraphVars_WeaponAnimations(currentWeaponID);
            }

            // play weapon change sound to match weapon change
            PlayerMesh.Animator?.RaiseEvent(EVENT_WEAPON_CHANGE);
        }

        /// <summary>
        /// Struct containing cached Animator variable indices used to write the
        /// player's values into the AnimatorGraph.
        /// </summary>
        struct AnimationGraphVariables
        {
            #region Constructors

            /// <summary>
            /// AnimatorGraphVariables constructor.
            /// </summary>
            /// <param name="PlayerMesh">Character mesh whose Animator receives the values</param>
            public AnimationGraphVariables(CharacterMeshComponent PlayerMesh)
            {
                // Each setter reads PlayerMesh.Animator at write time, so an Animator that appears
                // after the struct was built is still used without rebuilding it.
                this.PlayerMesh = PlayerMesh;

                // Set all indices set to -1 - they receive a proper value on the first read/write after game start
                isLocalPlayerIndex = -1;
                playerAliveIndex = -1;
                playerTargetingIndex = -1;
                playerVelocityIndex = -1; // vector3
                playerInteractingIndex = -1; //uint
                isRailgrindingIndex = -1;
                isJumpLadderIndex = -1;
                isJetPackIndex = -1;
                isJumpPadIndex = -1;
                isGhostIndex = -1;
                randomNumberIndex = -1;
                playerLocationIndex = -1; // vector3
                playerSpeedIndex = -1;
                aimVerticalBlendAmountIndex = -1;
                playerFallingIndex = -1;
                lowerBodyBlendAngleDegIndex = -1;
                leanLeftRightBlendAmountIndex = -1;
                headTurnLeftRightBlendAmountIndex = -1;

                //the strings
                clipName_ShootSpecialWarmupCentreIndex = -1;
                clipName_ShootSpecialWarmupUpIndex = -1;
                clipName_ShootSpecialWarmupDownIndex = -1;
                clipName_ShootSpecialCentreIndex = -1;
                clipName_ShootSpecialUpIndex = -1;
                clipName_ShootSpecialDownIndex = -1;
                clipName_AimCentreIndex = -1;
                clipName_AimUpIndex = -1;
                clipName_AimDownIndex = -1;

                clipName_RunForwardIndex = -1;
                clipName_RunBackwardIndex = -1;
                clipName_RunLeftIndex = -1;
                clipName_RunRightIndex = -1;
                clipName_WeaponIdleIndex = -1;
                clipName_WeaponDrawIndex = -1;
                clipName_WeaponJetBootsIndex = -1;
                clipName_WeaponJumpPadIndex = -1;
                clipName_WeaponJumpLadderIndex = -1;
                clipName_WeaponRailGrindForwardIndex = -1;
                clipName_WeaponRailGrindBackwardIndex = -1;
                clipName_WeaponRailGrindLeftIndex = -1;
                clipName_WeaponRailGrindRightIndex = -1;

                clipName_IdleToRunForwardIndex = -1;
                clipName_RunToIdleIndex = -1;
                clipName_JumpLaunchForwardIndex = -1;
                clipName_JumpLoopForwardIndex = -1;
                clipName_JumpLandForwardIndex = -1;
                clipName_JumpLaunchMidIndex = -1;
                clipName_JumpLoopMidIndex = -1;
                clipName_JumpLandMidIndex = -1;
                clipName_InteractIndex = -1;

                // -1 is the sentinel GetAndCacheVariableIndex treats as not yet looked up; an
                // index left at the default 0 would count as cached and every write would go to
                // animator variable 0 instead of the named one.
                isSpecialFiringIndex = -1;
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Setter for PlayerInteracting: Reference to a uint index.
            /// </summary>
            public sim.InteractionType PlayerInteracting
            {
                set
                {
                    // The enum is cast to uint. Because the call is Animator?., a null Animator
                    // skips evaluating the index lookup as well as the write, so no exception
                    // occurs in that case.
                    PlayerMesh.Animator?.SetUIntValue(GetAndCacheVariableIndex("PlayerInteracting", PlayerMesh, ref playerInteractingIndex), (uint)value);
                }
            }

            /// <summary>
            /// Setter for PlayerAlive: Reference to a bool index.
            /// </summary>
            public bool PlayerAlive
            {
                set
                {
                    // Like every setter here, the cached index is stored by ref on first use; this
                    // only persists because the component keeps the struct in a field and calls
                    // the setter on it directly, while a copy would look the index up again.
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("PlayerAlive", PlayerMesh, ref playerAliveIndex), value);
                }
            }

            /// <summary>
            /// Setter for PlayerTargeting: Reference to a bool index.
            /// </summary>
            public bool PlayerTargeting
            {
                set
                {
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("PlayerTargeting", PlayerMesh, ref playerTargetingIndex), value);
                }
            }

            /// <summary>
            /// Setter for PlayerVelocity: Reference to a Vector3 index.
            /// </summary>
            public Vector3 PlayerVelocity
            {
                set
                {
                    // Both update paths zero Y before writing, so this vector is always
                    // horizontal.
                    PlayerMesh.Animator?.SetVector3Value(GetAndCacheVariableIndex("PlayerVelocity", PlayerMesh, ref playerVelocityIndex), value);
                }
            }

            /// <summary>
            /// Setter for PlayerFalling: Reference to a bool index.
            /// </summary>
            public bool PlayerFalling
            {
                set
                {
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("PlayerFalling", PlayerMesh, ref playerFallingIndex), value);
                }
            }

            /// <summary>
            /// Setter for PlayerSpeed: Reference to a float index.
            /// </summary>
            public float PlayerSpeed
            {
                set
                {
                    // Horizontal speed, the length of PlayerVelocity, in world units per second.
                    PlayerMesh.Animator?.SetFloatValue(GetAndCacheVariableIndex("PlayerSpeed", PlayerMesh, ref playerSpeedIndex), value);
                }
            }

            /// <summary>
            /// Setter for IsRailgrinding: Reference to a bool index.
            /// </summary>
            public bool IsRailgrinding
            {
                set
                {
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("IsRailgrinding", PlayerMesh, ref isRailgrindingIndex), value);
                }
            }

            /// <summary>
            /// Setter for IsGhost: Reference to a bool index.
            /// </summary>
            public bool IsGhost
            {
                set
                {
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("IsGhost", PlayerMesh, ref isGhostIndex), value);
                }
            }

            /// <summary>
            /// Setter for PlayerLocation: Reference to a Vector3 index.
            /// </summary>
            public Vector3 PlayerLocation
            {
                set
                {
                    PlayerMesh.Animator?.SetVector3Value(GetAndCacheVariableIndex("PlayerLocation", PlayerMesh, ref playerLocationIndex), value);
                }
            }

            /// <summary>
            /// Setter for LowerBodyBlendAngleDeg: Reference to a Float Index.
            /// </summary>
            public float LowerBodyBlendAngleDeg
            {
                set
                {
                    // Range 0..360 with 0 forward, 90 right, 180 back and 270 left; it is 0
                    // whenever the player has no target or no player is linked.
                    PlayerMesh.Animator?.SetFloatValue(GetAndCacheVariableIndex("LowerBodyBlendAngleDeg", PlayerMesh, ref lowerBodyBlendAngleDegIndex), value);
                }
            }

            /// <summary>
            /// Setter for RandomNumber: Reference to a uint Index.
            /// </summary>
            public uint RandomNumber
            {
                set
                {
                    // A new value from the full uint range is written every frame.
                    PlayerMesh.Animator?.SetUIntValue(GetAndCacheVariableIndex("RandomNumber", PlayerMesh, ref randomNumberIndex), value);
                }
            }

            /// <summary>
            /// Setter for AimVerticalBlendAmount: Reference to a float index.
            /// </summary>
            public float AimVerticalBlendAmount
            {
                set
                {
                    // Ranges -1..1 from the clamped pitch; 0 without a target or with the target
                    // behind the player.
                    PlayerMesh.Animator?.SetFloatValue(GetAndCacheVariableIndex("AimVerticalBlendAmount", PlayerMesh, ref aimVerticalBlendAmountIndex), value);
                }
            }

            /// <summary>
            /// Setter for IsJumpLadder: Reference to a bool index.
            /// </summary>
            public bool IsJumpLadder
            {
                set
                {
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("IsJumpLadder", PlayerMesh, ref isJumpLadderIndex), value);
                }
            }

            /// <summary>
            /// Setter for IsJetPack: Reference to a bool index.
            /// </summary>
            public bool IsJetPack
            {
                set
                {
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("IsJetPack", PlayerMesh, ref isJetPackIndex), value);
                }
            }

            /// <summary>
            /// Setter for IsJumpPad: Reference to a bool index.
            /// </summary>
            public bool IsJumpPad
            {
                set
                {
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("IsJumpPad", PlayerMesh, ref isJumpPadIndex), value);
                }
            }

            /// <summary>
            /// Setter for LeanLeftRightBlendAmount: Reference to a float index.
            /// </summary>
            public float LeanLeftRightBlendAmount
            {
                set
                {
                    PlayerMesh.Animator?.SetFloatValue(GetAndCacheVariableIndex("LeanLeftRightBlendAmount", PlayerMesh, ref leanLeftRightBlendAmountIndex), value);
                }
            }

            /// <summary>
            /// Setter for HeadTurnLeftRightBlendAmount: Reference to a float index.
            /// </summary>
            public float HeadTurnLeftRightBlendAmount
            {
                set
                {
                    // The smoothed head turn for the local player, lying roughly between -0.95 and
                    // 2 per the mapping in OnUpdate_LookAt; forced to 0 when no player is linked.
                    PlayerMesh.Animator?.SetFloatValue(GetAndCacheVariableIndex("HeadTurnLeftRightBlendAmount", PlayerMesh, ref headTurnLeftRightBlendAmountIndex), value);
                }
            }

            #region ClipNames
            // these are the strings for the animation clips used for player blend logic
            // the Animator component will do a default lookup for any assigned strings without matching animations
            // when a matching animation is later assigned, the default lookup will be used automatically
            // make sure order and type here matches the AnimatorAnimationClipNames index
            /// <summary>
            /// Setter for ClipName_ShootSpecialWarmupCentre.
            /// </summary>
            public string ClipName_ShootSpecialWarmupCentre
            {
                set
                {
                    // Only a missing variable name throws, through GetAndCacheVariableIndex; the
                    // clip name value itself is passed on without any check here.
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_ShootSpecialWarmupCentre", PlayerMesh, ref clipName_ShootSpecialWarmupCentreIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_ShootSpecialWarmupUp.
            /// </summary>
            public string ClipName_ShootSpecialWarmupUp
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_ShootSpecialWarmupUp", PlayerMesh, ref clipName_ShootSpecialWarmupUpIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_ShootSpecialWarmupDown.
            /// </summary>
            public string ClipName_ShootSpecialWarmupDown
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_ShootSpecialWarmupDown", PlayerMesh, ref clipName_ShootSpecialWarmupDownIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_ShootSpecialCentre.
            /// </summary>
            public string ClipName_ShootSpecialCentre
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_ShootSpecialCentre", PlayerMesh, ref clipName_ShootSpecialCentreIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_ShootSpecialUp.
            /// </summary>
            public string ClipName_ShootSpecialUp
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_ShootSpecialUp", PlayerMesh, ref clipName_ShootSpecialUpIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_ShootSpecialDown.
            /// </summary>
            public string ClipName_ShootSpecialDown
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_ShootSpecialDown", PlayerMesh, ref clipName_ShootSpecialDownIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_AimCentre.
            /// </summary>
            public string ClipName_AimCentre
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_AimCentre", PlayerMesh, ref clipName_AimCentreIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_AimUp.
            /// </summary>
            public string ClipName_AimUp
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_AimUp", PlayerMesh, ref clipName_AimUpIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_AimDown.
            /// </summary>
            public string ClipName_AimDown
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_AimDown", PlayerMesh, ref clipName_AimDownIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_RunForward.
            /// </summary>
            public string ClipName_RunForward
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_RunForward", PlayerMesh, ref clipName_RunForwardIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_RunBackward.
            /// </summary>
            public string ClipName_RunBackward
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_RunBackward", PlayerMesh, ref clipName_RunBackwardIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_RunLeft.
            /// </summary>
            public string ClipName_RunLeft
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_RunLeft", PlayerMesh, ref clipName_RunLeftIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_RunRight.
            /// </summary>
            public string ClipName_RunRight
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_RunRight", PlayerMesh, ref clipName_RunRightIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_WeaponIdle.
            /// </summary>
            public string ClipName_WeaponIdle
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_WeaponIdle", PlayerMesh, ref clipName_WeaponIdleIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_WeaponDraw.
            /// </summary>
            public string ClipName_WeaponDraw
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_WeaponDraw", PlayerMesh, ref clipName_WeaponDrawIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_WeaponJetBoots.
            /// </summary>
            public string ClipName_WeaponJetBoots
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_WeaponJetBoots", PlayerMesh, ref clipName_WeaponJetBootsIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_WeaponJumpPad.
            /// </summary>
            public string ClipName_WeaponJumpPad
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_WeaponJumpPad", PlayerMesh, ref clipName_WeaponJumpPadIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_WeaponJumpLadder.
            /// </summary>
            public string ClipName_WeaponJumpLadder
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_WeaponJumpLadder", PlayerMesh, ref clipName_WeaponJumpLadderIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_WeaponRailGrindForward.
            /// </summary>
            public string ClipName_WeaponRailGrindForward
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_WeaponRailGrindForward", PlayerMesh, ref clipName_WeaponRailGrindForwardIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_WeaponRailGrindBackward.
            /// </summary>
            public string ClipName_WeaponRailGrindBackward
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_WeaponRailGrindBackward", PlayerMesh, ref clipName_WeaponRailGrindBackwardIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_WeaponRailGrindLeft.
            /// </summary>
            public string ClipName_WeaponRailGrindLeft
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_WeaponRailGrindLeft", PlayerMesh, ref clipName_WeaponRailGrindLeftIndex), value);
                }
            }
            /// <summary>
            /// Setter for ClipName_WeaponRailGrindRight.
            /// </summary>
            public string ClipName_WeaponRailGrindRight
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_WeaponRailGrindRight", PlayerMesh, ref clipName_WeaponRailGrindRightIndex), value);
                }
            }
            /// <summary>
            /// Setter for IsLocalPlayer: Reference to a bool index.
            /// </summary>
            public bool IsLocalPlayer
            {
                set
                {
                    // Written during setup and every frame on the linked path; never written when
                    // no player is linked.
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("IsLocalPlayer", PlayerMesh, ref isLocalPlayerIndex), value);
                }
            }

            public bool IsSpecialFiring
            {
                set
                {
                    PlayerMesh.Animator?.SetBoolValue(GetAndCacheVariableIndex("IsSpecialFiring", PlayerMesh, ref isSpecialFiringIndex), value);
                }
            }

            public string ClipName_IdleToRunForward
            {
                set
                {
                    // The transition, jump and interaction clip names below are pushed together
                    // with the rest of each animation group in
                    // Update_AnimGraphVars_WeaponAnimationsFromAnimGroupID.
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_IdleToRunForward", PlayerMesh, ref clipName_IdleToRunForwardIndex), value);
                }
            }

            public string ClipName_RunToIdle
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_RunToIdle", PlayerMesh, ref clipName_RunToIdleIndex), value);
                }
            }

            public string ClipName_JumpLaunchForward
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_JumpLaunchForward", PlayerMesh, ref clipName_JumpLaunchForwardIndex), value);
                }
            }

            public string ClipName_JumpLoopForward
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_JumpLoopForward", PlayerMesh, ref clipName_JumpLoopForwardIndex), value);
                }
            }

            public string ClipName_JumpLandForward
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_JumpLandForward", PlayerMesh, ref clipName_JumpLandForwardIndex), value);
                }
            }

            public string ClipName_JumpLaunchMid
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_JumpLaunchMid", PlayerMesh, ref clipName_JumpLaunchMidIndex), value);
                }
            }

            public string ClipName_JumpLoopMid
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_JumpLoopMid", PlayerMesh, ref clipName_JumpLoopMidIndex), value);
                }
            }

            public string ClipName_JumpLandMid
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_JumpLandMid", PlayerMesh, ref clipName_JumpLandMidIndex), value);
                }
            }

            public string ClipName_Interact
            {
                set
                {
                    PlayerMesh.Animator?.SetStringValue(GetAndCacheVariableIndex("ClipName_Interact", PlayerMesh, ref clipName_InteractIndex), value);
                }
            }
            #endregion

            #endregion

            /// <summary>
            /// Converts a variable name to a variable index on the mesh's Animator.
            /// If the cached index is still negative, the index is looked up by name and stored
            /// through the reference so later calls reuse it.
            /// </summary>
            /// <param name="name">String version of the variable name to be set.</param>
            /// <param name="mesh">The character mesh whose Animator stores the AnimatorGraphVariable.</param>
            /// <param name="indexCache">Stored index previously acquired from Animator based on name</param>
            /// <returns>The index on the Animator for a AnimatorGraphVariable with name</returns>
            private static int GetAndCacheVariableIndex(string name, CharacterMeshComponent mesh, ref int indexCache)
            {
                // The lookup runs only while the cache is negative; once a non-negative index is
                // stored it is returned without checking the name again, so the struct must be
                // rebuilt whenever the animator's graph changes, as SetupDefaultAnimation does.
                if (indexCache < 0)
                {
                    // A null Animator and an unknown name both end as -1 here and both lead to the
                    // throw below; setters never reach this with a null Animator because their
                    // Animator?. call skips argument evaluation.
                    indexCache = mesh.Animator?.GetVariableIndex(name) ?? -1;
                    if (indexCache < 0)
                    {
                        // The exception leaves the cache at -1, so the next write to the same
                        // variable retries the lookup and throws again.
                        throw new NullReferenceException("No index could be found for " + name + "!");
                    }
                }

                return indexCache;
            }

            #region Private Fields

            /// <summary>
            /// Each int caches one animator variable index for its setter; -1 means the index has
            /// not been looked up yet.
            /// </summary>
            private int playerInteractingIndex;
            private int playerAliveIndex;
            private int playerTargetingIndex;
            private int playerVelocityIndex;
            private int playerFallingIndex;
            private int playerSpeedIndex;
            private int isRailgrindingIndex;
            private int isGhostIndex;
            private int playerLocationIndex;
            private int lowerBodyBlendAngleDegIndex;
            private int randomNumberIndex;
            private int aimVerticalBlendAmountIndex;
            private int isJumpLadderIndex;
            private int isJetPackIndex;
            private int isJumpPadIndex;
            private int leanLeftRightBlendAmountIndex;
            private int headTurnLeftRightBlendAmountIndex;
            private int clipName_ShootSpecialWarmupCentreIndex;
            private int clipName_ShootSpecialWarmupUpIndex;
            private int clipName_ShootSpecialWarmupDownIndex;
            private int clipName_ShootSpecialCentreIndex;
            private int clipName_ShootSpecialUpIndex;
            private int clipName_ShootSpecialDownIndex;
            private int clipName_AimCentreIndex;
            private int clipName_AimUpIndex;
            private int clipName_AimDownIndex;
            private int clipName_RunForwardIndex;
            private int clipName_RunBackwardIndex;
            private int clipName_RunLeftIndex;
            private int clipName_RunRightIndex;
            private int clipName_WeaponIdleIndex;
            private int clipName_WeaponDrawIndex;
            private int clipName_WeaponJetBootsIndex;
            private int clipName_WeaponJumpPadIndex;
            private int clipName_WeaponJumpLadderIndex;
            private int clipName_WeaponRailGrindForwardIndex;
            private int clipName_WeaponRailGrindBackwardIndex;
            private int clipName_WeaponRailGrindLeftIndex;
            private int clipName_WeaponRailGrindRightIndex;
            private int isLocalPlayerIndex;
            private int isSpecialFiringIndex;
            private int clipName_IdleToRunForwardIndex;
            private int clipName_RunToIdleIndex;
            private int clipName_JumpLaunchForwardIndex;
            private int clipName_JumpLoopForwardIndex;
            private int clipName_JumpLandForwardIndex;
            private int clipName_JumpLaunchMidIndex;
            private int clipName_JumpLoopMidIndex;
            private int clipName_JumpLandMidIndex;
            private int clipName_InteractIndex;
            /// <summary>
            /// The mesh whose Animator every setter writes to; it is the component's PlayerMesh at
            /// the time the struct was built.
            /// </summary>
            private CharacterMeshComponent PlayerMesh;
            #endregion
        }
        #endregion  
        #endregion

        /// <summary>
        /// Facing and right axes flattened to the ground plane, recomputed at the start of every
        /// update before any angle is measured.
        /// </summary>
        Vector3 realPlayerFacingDirection;
        Vector3 realPlayerFacingRightDirection;

        /// <summary>
        /// A mutable struct kept in a field so setter calls update its cached indices in place;
        /// SetupDefaultAnimation replaces it wholesale.
        /// </summary>
        AnimationGraphVariables animationGraphVariables;

        /// <summary>
        /// Null for a visual-only instance; it decides between the event-driven path and the
        /// position-difference path in OnUpdate.
        /// </summary>
        TORBELIX.sim.Player linkedPlayer;
        /// <summary>
        /// Both services come from the World in OnCreate and are used only by the look-at search in
        /// GetInterestingObject.
        /// </summary>
        ICollisionHandler collisionProvider;

        SpatialPartitionBaseComponent spatialStructure;

        #region Cached variables for Animator

        /// <summary>
        /// Movement states as last reported by the movement-state event; both start at INVALID_TYPE
        /// in OnStart, and currentMovementState also decides every frame whether falling is
        /// evaluated.
        /// </summary>
        private MovementStateType lastMovementState;
        private MovementStateType currentMovementState;

        private EquipmentComponent.AbilityState lastSpecialAbilityState;
        private EquipmentComponent.AbilityState currentSpecialAbilityState;

        /// <summary>
        /// Smoothed head-turn value carried between frames; reset to 0 in OnStart.
        /// </summary>
        float currentHeadTurnBlendRatio;

        /// <summary>
        /// Previous world position for the no-player velocity estimate, replaced right after each
        /// estimate is computed.
        /// </summary>
        private Vector3 lastGhostSimPosition;
        #endregion
    }
}
