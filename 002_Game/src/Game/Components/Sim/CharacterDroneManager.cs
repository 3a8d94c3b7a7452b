/*
 * Drives a helper drone that appears beside its owning game object, plays aim, charge and fire
 * animations, then plays an end animation and hides, while following an eased offset from the
 * owner. Callers request states through TryChangeState, which only records the request; the next
 * OnUpdate passes it to QueueStateChange, which sends aim, charge or fire requests through a spawn
 * phase when the drone is not shown and otherwise enters them at once via ChangeState. OnUpdate
 * also eases the current offset toward the target set by SetLocalOffsetAndRotation and ticks the
 * timed spawn and despawn phases. OnBeforeRender resets the per-frame offset averaging counter,
 * then places and tilts the drone and moves its spawn and despawn effects with it. OnCreate must
 * run before any state is entered, since it loads the drone, its charge bone and its animator.
 */
using System.Linq;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using DBGame;
using TORBELIX.sim;

namespace Game.Components.Sim
{
    [Documentation("https://wiki.example/pages/viewpage.action?pageId=91788539")]
    public class CharacterDroneManager : Component, IFastAccess
    {
        /// <summary>
        /// None is the state before first use and after ResetDroneState; Hidden is reached when a
        /// despawn finishes; both are treated as "not shown" throughout.
        /// </summary>
        public enum DroneState
        {
            None = 0,
            Hidden,
            Spawning,
            Aiming,
            Charging,
            Firing,
            DeSpawning
        }

        /// <summary>
        /// Keys into m_animaitonClips: the spawn and end names drive the timed phases, the others
        /// are fallbacks when an action request gives no animation name.
        /// </summary>
        static string SPAWN_ANIMATION = "moneybot_ability_spawn";
        static string DE_SPAWN_ANIMATION = "moneybot_ability_end";
        static string AIM_DEFAULT = "moneybot_ability_aim_loop";
        static string CHARGE_DEFAULT = "moneybot_ability_aim_loop";
        static string FIRE_DEFAULT = "moneybot_ability_shoot_cannon";

        /// <summary>
        /// Clip name to clip index map taken from the animator in OnStart; every Enter method
        /// indexes it directly, so a name absent from it throws KeyNotFoundException.
        /// </summary>
        [FastAccess] Dictionary<string, int> m_animaitonClips;

        [FastAccess] GameObject m_activeDrone = null;
        [FastAccess] GameObject m_chargeNode = null;
        [FastAccess] GameObject m_chargeFX;
        [FastAccess] EmbeddedAnimatorComponent m_droneAnimator = null;

        /// <summary>
        /// Pending request written by TryChangeState and consumed at the start of the next
        /// OnUpdate; only the last request made before that update survives.
        /// </summary>
        [FastAccess] DroneState? m_nextUpdateState;
        [FastAccess] string m_nextUpdateTargetAnimation;
        [FastAccess] VFX.ID? m_nextUpdateTargetVFX;

        /// <summary>
        /// Action state, animation and effect stored while spawning, entered once the spawn clip
        /// ends.
        /// </summary>
        [FastAccess] DroneState m_droneState;
        [FastAccess] string m_targetAnimation;
        [FastAccess] VFX.ID? m_targetVFX;
        [FastAccess] DroneState m_targetState;
        /// <summary>
        /// Counts down the spawn delay, and later the wait that keeps the despawn effect visible.
        /// </summary>
        [FastAccess] Time m_stateTimer;
        /// <summary>
        /// Number of SetLocalOffsetAndRotation calls since the last OnBeforeRender, used to average
        /// them.
        /// </summary>
        [FastAccess] int m_setsPerFrame;

        [FastAccess] Vector3 m_targetLocalOffset;
        [FastAccess] Quaternion? m_targetRotation;
        [FastAccess] Vector3 m_currentLocalOffset;
        [FastAccess] Vector3 m_smoothedVelocityChange;
        [FastAccess] Database m_database;
        /// <summary>
        /// When false, the drone is anchored during charge, fire and despawn to
        /// m_playerPosAtTimeOfFire instead of the owner's live position.
        /// </summary>
        [FastAccess] bool m_followPlayer = true;
        [FastAccess] Vector3 m_playerPosAtTimeOfFire;

        /// <summary>
        /// Per-second rates multiplied by delta time as a Lerp factor: at 8 with a 1/60 s frame, t
        /// is about 0.13, so each frame closes roughly 13% of the remaining gap; FireLerpSpeed 20
        /// closes about a third.
        /// </summary>
        [FastAccess] public float PositionLerpSpeed { get; set; } = 8;
        [FastAccess] public float FireLerpSpeed { get; set; } = 20;
        /// <summary>
        /// Smoothed horizontal speed at which tilt reaches its full angle; a speed of 2.5 against 5
        /// gives movementAmount 0.5, so at most 12.5 degrees of forward tilt.
        /// </summary>
        [FastAccess] public float MovementTiltMaxSpeed { get; set; } = 5;
        [FastAccess] public Angle ForwardMovementTiltMaxAngle { get; set; } = Angle.FromDegrees(25);
        [FastAccess] public Angle SideMovementTiltMaxAngle { get; set; } = Angle.FromDegrees(45);
        [FastAccess] public float VelocityChangeTiltSmoothing { get; set; } = 7;
        /// <summary>
        /// How long the despawn effect stays visible after the drone itself is disabled.
        /// </summary>
        [FastAccess] public Time VFXDeSpawnDelay { get; set; } = Time.FromSeconds(0.3f);

        /// <summary>
        /// Time the spawn effect plays before the drone is enabled; both effect properties are
        /// assigned by the spawn and despawn code.
        /// </summary>
        [FastAccess] public Time SpawnInDelay { get; set; } = Time.FromSeconds(0.3f);
        [FastAccess] public GameObject SpawnInEffect { get; set; }
        [FastAccess] public Time DeSpawnDelay { get; set; } = Time.FromSeconds(0.3f);
        [FastAccess] public GameObject DeSpawnEffect { get; set; }

        public override void OnStart()
        {
            // If OnCreate found no animator this stays null and any later clip lookup fails.
            m_animaitonClips = m_droneAnimator?.CurrentClip_Values;
        }

        public override void OnUpdate()
        {
            // The request is applied before the offset easing and UpdateState, so a newly entered
            // state gets its first tick in the same frame.
            if (m_nextUpdateState.HasValue)
            {
                QueueStateChange(m_nextUpdateState.Value, m_nextUpdateTargetAnimation, m_nextUpdateTargetVFX);
                m_nextUpdateState = null;
            }

            var lerpSpeed = PositionLerpSpeed;
            if (m_droneState == DroneState.Firing)
            {
                lerpSpeed = FireLerpSpeed;
            }

            // While not shown, the offset snaps to the target so the drone appears in place rather
            // than sliding in from a stale position.
            if (m_droneState == DroneState.Hidden || m_droneState == DroneState.None || m_activeDrone == null || m_activeDrone.Enabled == false)
            {
                m_currentLocalOffset = m_targetLocalOffset;
            }
            else
            {
                m_currentLocalOffset = Vector3.Lerp(m_currentLocalOffset, m_targetLocalOffset, lerpSpeed * World.DeltaTime.Seconds);
            }

            UpdateState();
        }

        public override void OnBeforeRender(RenderInfo renderInfo)
        {
            // Resetting here makes the first offset call of the next frame replace the target
            // outright.
            m_setsPerFrame = 0;
            UpdateWeaponAbilityFirePosNode();
        }

        public void SetLocalOffsetAndRotation(Vector3 targetLocalOffset, bool followPlayer = true)
        {
            m_followPlayer = followPlayer;
            m_setsPerFrame++;
            // Running mean: the nth call lerps by 1/n, so after n calls the target is the average
            // of all of them; offsets (2,0,0) then (4,0,0) give 2 after the first (t=1) and 3
            // after the second (t=0.5).
            var sFactor = 1.0f / m_setsPerFrame;
            m_targetLocalOffset = Vector3.Lerp(m_targetLocalOffset, targetLocalOffset, sFactor);

            if(m_droneState == DroneState.Hidden || m_droneState == DroneState.None)
            {
                m_currentLocalOffset = m_targetLocalOffset;
            }

            // Each non-following call captures the owner's current position, so the anchor is
            // where the owner stood at the last such call.
            if (!followPlayer)
            {
                m_playerPosAtTimeOfFire = GameObject.WorldPosition;
            }
        }

        /// <summary>
        /// Does no validation; Hidden or None requests reach QueueStateChange, which has no case
        /// for them, so they have no effect.
        /// </summary>
        public void TryChangeState(DroneState state, string animation = null, VFX.ID? vfx = null)
        {
            m_nextUpdateState = state;
            m_nextUpdateTargetAnimation = animation;
            m_nextUpdateTargetVFX = vfx;
        }

        /// <summary>
        /// Calls ChangeState directly rather than queueing, so a shown drone begins despawning
        /// immediately; a drone already not shown is left alone.
        /// </summary>
        public void OnOwnerDeath(TORBELIX.sim.Player player, DamageSource? source)
        {
            if (m_droneState == DroneState.Hidden || m_droneState == DroneState.None)
            {
                return;
            }
            ChangeState(DroneState.DeSpawning);
        }

        /// <summary>
        /// Disables the drone, destroys every effect and drops any pending request; with the state
        /// at None, the next action request goes through spawning again.
        /// </summary>
        public void ResetDroneState()
        {
            m_activeDrone.Enabled = false;
            ClearChargeFX();
            ClearSpawnFX();
            ClearDespawnFX();
            m_nextUpdateState = null;
            m_droneState = DroneState.None;
            m_targetState = DroneState.None;
        }

        protected override void OnCreate()
        {
            // Guards so the drone object is created only once.
            if (m_activeDrone == null)
            {
                m_database = World.GetDatabaseGame();
                m_activeDrone = GameObject.AddGameObjectFromFile(m_database.m_globalPlayerConfigs.m_aimingDrone);

                // The charge effect is attached to this named bone of the drone.
                m_chargeNode = m_activeDrone.GetChildByName(m_database.m_globalPlayerConfigs.m_aimingDroneVFXBone, false);
                m_activeDrone.Enabled = false;

                // The first EmbeddedAnimatorComponent on the drone, or null when it has none.
                m_droneAnimator = m_activeDrone.AllComponents.FirstOrDefault(x => x is EmbeddedAnimatorComponent) as EmbeddedAnimatorComponent;
            }
        }

        void UpdateWeaponAbilityFirePosNode()
        {
            // Nothing to place while the drone is disabled and no spawn or despawn effect exists.
            if ((m_activeDrone == null || !m_activeDrone.Enabled) && SpawnInEffect == null && DeSpawnEffect == null)
            {
                //not activated
                return;
            }

            var makeBotTargetPosition = GameObject.WorldPosition;
            if (!m_followPlayer && (m_droneState == DroneState.Firing || m_droneState == DroneState.Charging || m_droneState == DroneState.DeSpawning))
            {
                makeBotTargetPosition = m_playerPosAtTimeOfFire;
            }
            
            // Position before moving is kept so the frame's displacement gives a velocity.
            var currentPos = m_activeDrone.WorldPosition;
            
            var dronePosition = makeBotTargetPosition + m_currentLocalOffset;
            m_activeDrone.WorldPosition = dronePosition;

            var dronePosWithoutY = dronePosition.WithY(0);
            // Horizontal displacement over delta time, with zero when delta time is zero to avoid
            // dividing by it; moving 0.1 units in 0.02 s gives speed 5.
            var droneVelocity = (dronePosWithoutY - currentPos.WithY(0)) * (World.DeltaTime.Seconds > 0 ? 1f / World.DeltaTime.Seconds : 0f);
            
            // During charge and fire the smoothed velocity decays toward zero, so the drone levels
            // out while shooting.
            if (m_droneState == DroneState.Firing || m_droneState == DroneState.Charging)
            {
                m_smoothedVelocityChange = Vector3.Lerp(m_smoothedVelocityChange, Vector3.Zero, VelocityChangeTiltSmoothing * World.DeltaTime.Seconds);   
            }
            else
            {
                m_smoothedVelocityChange = Vector3.Lerp(m_smoothedVelocityChange, droneVelocity, VelocityChangeTiltSmoothing * World.DeltaTime.Seconds);   
            }

            var velocityMagnitude = m_smoothedVelocityChange.Length;
            var movementAmount = GameMath.Clamp01(velocityMagnitude / MovementTiltMaxSpeed);
            
            //Default Drone Rotation when idle
            m_targetRotation = Quaternion.LookRotation(!m_currentLocalOffset.WithY(0).IsZero ? m_currentLocalOffset.WithY(0).GetNormalized() : Vector3.Front, Vector3.Up);
            
            //Rotate drone if there is movement
            if (velocityMagnitude != 0)
            {
                // Rotating the velocity into the drone's own frame makes Z mean forward or back
                // and X mean sideways relative to where it faces.
                var velocityDirection = m_targetRotation.Value.Inverse() * m_smoothedVelocityChange.GetNormalized();
                // Pitch scales with -Z and roll with -X, both by movementAmount; moving straight
                // ahead at full speed gives (0,0,1), so a -25 degree pitch and no roll.
                m_targetRotation = m_targetRotation *
                                   Quaternion.FromEuler(
                                       ForwardMovementTiltMaxAngle * (-velocityDirection.Z * movementAmount),
                                       Angle.Zero,
                                       SideMovementTiltMaxAngle * (-velocityDirection.X * movementAmount)
                                   );
            }

            m_activeDrone.WorldPosition = dronePosition;
            m_activeDrone.WorldRotation = m_targetRotation.Value;
            
            // Both effects are kept on the drone's position for as long as they exist.
            if (SpawnInEffect != null  && !SpawnInEffect.IsDisposed())
            {
                SpawnInEffect.WorldPosition = dronePosition;
            }

            if (DeSpawnEffect != null && !DeSpawnEffect.IsDisposed())
            {
                DeSpawnEffect.WorldPosition = dronePosition;
            }
        }

        /// <summary>
        /// Aim, charge and fire from None or Hidden store a target and start spawning; during
        /// Spawning they only replace the target; from any action state or DeSpawning they switch
        /// at once, cutting a despawn short. Spawning and DeSpawning are entered directly, without
        /// animation or effect.
        /// </summary>
        void QueueStateChange(DroneState state, string animation = null, VFX.ID? vfx = null)
        {
            switch (state)
            {
                case DroneState.Aiming:
                case DroneState.Charging:
                case DroneState.Firing:
                    switch (m_droneState)
                    {
                        case DroneState.None:
                        case DroneState.Hidden:
                            m_targetState = state;
                            m_targetAnimation = animation;
                            m_targetVFX = vfx;
                            ChangeState(DroneState.Spawning);
                            break;
                        case DroneState.Spawning:
                            m_targetState = state;
                            m_targetAnimation = animation;
                            m_targetVFX = vfx;
                            break;
                        case DroneState.Aiming:
                        case DroneState.Charging:
                        case DroneState.Firing:
                        case DroneState.DeSpawning:
                            ChangeState(state, animation, vfx);
                            break;
                    }

                    break;
                case DroneState.Spawning:
                case DroneState.DeSpawning:
                    ChangeState(state);
                    break;
            }
        }

        /// <summary>
        /// A null or empty animation falls back to the state's default; a charge without an effect
        /// gets the database null entry, which EnterChargeState treats as no effect. Hidden and
        /// None have no case here.
        /// </summary>
        void ChangeState(DroneState state, string animation = null, VFX.ID? vfx = null)
        {
            switch (state)
            {
                case DroneState.Spawning:
                    EnterSpawnState();
                    break;
                case DroneState.Aiming:
                    if (animation == null || animation == string.Empty)
                    {
                        animation = AIM_DEFAULT;
                    }

                    EnterAimState(animation);
                    break;
                case DroneState.Charging:
                    if (animation == null || animation == string.Empty)
                    {
                        animation = CHARGE_DEFAULT;
                    }
                    EnterChargeState(animation, vfx ?? World.GetDatabaseGame().m_globalNullEntries.m_vFXNull);
                    break;
                case DroneState.Firing:
                    if (animation == null || animation == string.Empty)
                    {
                        animation = FIRE_DEFAULT;
                    }

                    EnterFireState(animation);
                    break;
                case DroneState.DeSpawning:
                    EnterDeSpawnState();
                    break;
            }
        }

        /// <summary>
        /// Only spawning and despawning advance on their own; action states hold until another
        /// request or the owner's death.
        /// </summary>
        void UpdateState()
        {
            switch (m_droneState)
            {
                case DroneState.Spawning:
                    UpdateSpawnState();
                    break;
                case DroneState.Charging:
                    break;
                case DroneState.Aiming:
                    break;
                case DroneState.Firing:
                    break;
                case DroneState.DeSpawning:
                    UpdateDeSpawnState();
                    break;
            }
        }

        #region Spawn State

        /// <summary>
        /// The drone stays disabled while the spawn effect plays at the owner plus the current
        /// offset; m_database must already be set by OnCreate.
        /// </summary>
        void EnterSpawnState()
        {
            ClearChargeFX();
            m_droneState = DroneState.Spawning;
            m_stateTimer = SpawnInDelay;
            SpawnInEffect = World.SpawnVFX(GameObject, m_database.m_globalPlayerConfigs.m_droneSpawnFX);
            SpawnInEffect.WorldPosition = GameObject.WorldPosition + m_currentLocalOffset;
            ClearDespawnFX();

            m_activeDrone.Enabled = false;
        }

        void UpdateSpawnState()
        {
            // The check is strictly below zero, so with a 0.3 s delay and 0.1 s frames the drone
            // appears on about the fourth tick.
            m_stateTimer -= World.DeltaTime;
            if (m_stateTimer < Time.Zero)
            {
                // The drone's Enabled flag marks that the spawn clip has started, so the clip is
                // set only once.
                if (m_activeDrone.Enabled == false)
                {
                    m_activeDrone.Enabled = true;
                    m_droneAnimator.CurrentClip = m_animaitonClips[SPAWN_ANIMATION];
                    m_droneAnimator.Loop = false;
                    m_droneAnimator.TimeScale = 1.0f;
                }

                // Waits for the non-looping spawn clip to reach its end, then enters the stored
                // action; with no stored action the drone remains in Spawning.
                if (m_droneAnimator.TimeMS >= m_droneAnimator.CurrentClipLength && m_targetState != DroneState.None)
                {
                    ChangeState(m_targetState, m_targetAnimation, m_targetVFX);
                }
            }
        }

        #endregion

        /// <summary>
        /// Aim loops until changed and clears any charge effect, so going from charge to aim
        /// removes it.
        /// </summary>
        void EnterAimState(string animation)
        {
            ClearChargeFX();
            ClearDespawnFX();
            m_activeDrone.Enabled = true;
            m_droneState = DroneState.Aiming;
            m_droneAnimator.CurrentClip = m_animaitonClips[animation];
            m_droneAnimator.Loop = true;
            m_droneAnimator.TimeScale = 1.0f;
        }

        /// <summary>
        /// The charge effect is spawned only for a real effect ID, on the charge bone under the
        /// name "Charge".
        /// </summary>
        void EnterChargeState(string animation, VFX.ID chargeFX)
        {
            ClearDespawnFX();
            m_activeDrone.Enabled = true;
            m_droneState = DroneState.Charging;
            m_droneAnimator.CurrentClip = m_animaitonClips[animation];
            m_droneAnimator.Loop = false;
            m_droneAnimator.TimeScale = 1.0f;

            var database = World.GetDatabaseGame();
            if (chargeFX != database.m_globalNullEntries.m_vFXNull)
            {
                m_chargeFX = World.SpawnVFX(m_chargeNode, chargeFX, "Charge");
            }
        }

        /// <summary>
        /// The fire clip plays once and the drone holds its last frame until another state is
        /// entered.
        /// </summary>
        void EnterFireState(string animation)
        {
            ClearChargeFX();
            ClearDespawnFX();
            m_activeDrone.Enabled = true;
            m_droneState = DroneState.Firing;
            m_droneAnimator.CurrentClip = m_animaitonClips[animation];
            m_droneAnimator.Loop = false;
            m_droneAnimator.TimeScale = 1.0f;
        }

        /// <summary>
        /// Moves to despawning once the fire clip has played to its end.
        /// </summary>
        void UpdateFireState()
        {
            if (m_droneAnimator.TimeMS >= m_droneAnimator.CurrentClipLength)
            {
                ChangeState(DroneState.DeSpawning);
            }
        }

        /// <summary>
        /// The despawn effect starts where the drone currently is, and the drone stays enabled so
        /// its end clip is visible.
        /// </summary>
        void EnterDeSpawnState()
        {
            ClearChargeFX();
            ClearSpawnFX();
            DeSpawnEffect = World.SpawnVFX(GameObject, m_database.m_globalPlayerConfigs.m_droneDeSpawnFX);
            DeSpawnEffect.WorldPosition = m_activeDrone.WorldPosition;

            m_activeDrone.Enabled = true;
            m_stateTimer = DeSpawnDelay;
            m_droneState = DroneState.DeSpawning;
            m_droneAnimator.CurrentClip = m_animaitonClips[DE_SPAWN_ANIMATION];
            m_droneAnimator.Loop = false;
            m_droneAnimator.TimeScale = 1.0f;
        }

        void UpdateDeSpawnState()
        {
            // Two phases: once the end clip finishes the drone is disabled and VFXDeSpawnDelay
            // starts; later ticks count that down, then destroy the effect and mark the drone
            // Hidden.
            if (m_droneAnimator.TimeMS >= m_droneAnimator.CurrentClipLength)
            {
                //hide drone animation
                if (m_activeDrone.Enabled == true)
                {
                    m_activeDrone.Enabled = false;
                    m_stateTimer = VFXDeSpawnDelay;
                }
                else
                {
                    //wait for the drone despawn FX to be visible
                    m_stateTimer -= World.DeltaTime;
                    if (m_stateTimer < Time.Zero)
                    {
                        ClearDespawnFX();
                        m_droneState = DroneState.Hidden;
                        ChangeState(DroneState.Hidden);
                    }
                }
            }
        }

        /// <summary>
        /// The clear helpers do nothing when the effect is already gone, so the Enter methods call
        /// them unconditionally.
        /// </summary>
        void ClearChargeFX()
        {
            if (m_chargeFX != null)
            {
                m_chargeFX.Destroy();
                m_chargeFX = null;
            }
        }

        void ClearSpawnFX()
        {
            SpawnInEffect?.Destroy();
            SpawnInEffect = null;
        }

        void ClearDespawnFX()
        {
            DeSpawnEffect?.Destroy();
            DeSpawnEffect = null;
        }
    }
}
