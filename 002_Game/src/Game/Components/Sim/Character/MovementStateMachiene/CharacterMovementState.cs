/*
 * Provides the shared base for character movement states: the movement state machine enters,
 * updates and exits each state, and the base routes every call to an active-client, passive-client
 * or server hook depending on authority and World.IsServer(). States read and write the
 * SharedMovementData held in SharedStateData, so ground details, relative position and velocity
 * carry over between state switches. The protected helpers form a pipeline: CalculateVelocity
 * applies friction, input acceleration, a speed cap and gravity; MoveCharacter pushes the result
 * through the character controller, whose collision callbacks update the ground details;
 * GetGroundDetails and the network-frame helpers serve remote copies. SetupCharacterControler must
 * run before MoveCharacter, and the IFastAccess members read and write members by numeric token.
 */
using System;
using System.Collections.Generic;
using Game.Components.Online;
using Game.Components.Online.OptionalSynchronization;
using TORBELIX;
using TORBELIX.sim;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Game.Components.Sim.MovementStateMachiene;
namespace Game.Components.Sim.Character.MovementStateMachiene
{
    /// <summary>
    /// We use these states to control position based on different situations (similar to statemachiene). Should be components that are attached/removed from the gameobject as the state switches.
    /// Server and clients will all have their own states and can sync up if needed (server will be able to override state at will).
    /// </summary>
    public abstract class CharacterMovementState : Component, IMovementState, ISimObject, IFastAccess
    {
        /// <summary>
        /// Friction written into the ground details whenever a collider becomes the new ground in
        /// UpdateGroundValues; CalculateVelocity then multiplies horizontal damping by it.
        /// </summary>
        private float m_defaultFrictionValue = 1.0f;
        /// <summary>
        /// MoveCharacter compares each frame's displacement against this after scaling by
        /// deltaTime; at 15 units or more it places the character directly instead of sweeping the
        /// controller.
        /// </summary>
        public const float c_maxMoveDistance = 15.0f; //max move distance before we consider teleporting.

        /// <summary>
        /// ShouldSwitchAndPerformRemoteCall checks this on both the current and the incoming state,
        /// and either one being true blocks a client-driven switch.
        /// </summary>
        public abstract bool IsServerAuthorative { get; }
        public abstract DBGame.MovementStateType Key { get; }

        /// <summary>
        /// These references must be set before any state callback runs, because the helpers below
        /// dereference StateManager, SharedStateData and NetworkDataBuffer without null checks.
        /// </summary>
        public virtual MovementStateMachine StateManager { get; set; }
        public virtual SharedMovementData SharedStateData { get; set; }
        public virtual MovementNetworkDataBuffer NetworkDataBuffer { get; set; }
        public virtual NetworkConnectionTracker ConnectionTracker { get; set; }

        /// <summary>
        /// Movement space that GetDefaultGroundDetails switches the relative position into.
        /// </summary>
        public GameObject DefaultGroundObject { get; set; }

        /// <summary>
        /// Set by SetupCharacterControler from the state machine and cleared by
        /// CleanUpCharacterControler; by default only the active-client enter and exit hooks call
        /// these.
        /// </summary>
        private CharacterControllerComponent m_characterControler;
        public CharacterControllerComponent CharacterControler
        {
            get { return m_characterControler; }
        }

        /// <summary>
        /// Last velocity derived from two network frames; it is returned unchanged when the time
        /// between frames is not positive, so a remote copy keeps its previous speed.
        /// </summary>
        private Vector3 lastVelocity;

        /// <summary>
        /// Available to derived states; in this class it is only read or written through
        /// fast-access token 4.
        /// </summary>
        protected int movementCollisionCount = 0;

        /// <summary>
        /// Assigned once in OnCreate from the sim instance manager and returned by GetInstanceID.
        /// </summary>
        private int instanceID;

        #region Fast Access Generated Code

        /// <summary>
        /// Writes a member by token. A nonzero level forwards to the base class with the level
        /// reduced by one, so each class in the chain handles only its own tokens. Tokens 6, 7 and
        /// 13 name read-only properties and are accepted but ignored, and any unknown token throws
        /// FastAccessException.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level != 0)
            {
                base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
            }
            else
                switch (token)
                {
                    case 6:
                        break;
                    case 7:
                        break;
                    case 13:
                        break;
                    case 1:
                        m_characterControler = (CharacterControllerComponent)value;
                        break;
                    case 2:
                        m_defaultFrictionValue = (float)value;
                        break;
                    case 3:
                        lastVelocity = (Vector3)value;
                        break;
                    case 4:
                        movementCollisionCount = (int)value;
                        break;
                    case 5:
                        instanceID = (int)value;
                        break;
                    case 8:
                        StateManager = (MovementStateMachine)value;
                        break;
                    case 9:
                        SharedStateData = (SharedMovementData)value;
                        break;
                    case 10:
                        NetworkDataBuffer = (MovementNetworkDataBuffer)value;
                        break;
                    case 11:
                        ConnectionTracker = (NetworkConnectionTracker)value;
                        break;
                    case 12:
                        DefaultGroundObject = (GameObject)value;
                        break;
                    default:
                        throw new FastAccessException(token);
                }
        }
        /// <summary>
        /// Reads a member by token with the same level walk as SetFastValue; tokens 6 and 7 read
        /// the abstract IsServerAuthorative and Key, so they return the derived state's override.
        /// </summary>
        object IFastAccess.GetFastValue(int token, int level)
        {
            object res;
            if (level != 0)
                res = base.__n7e112281d370f3d69a0cd4d1(token, level - 1);
            else
                switch (token)
                {
                    case 1:
                        res = m_characterControler;
                        break;
                    case 2:
                        res = m_defaultFrictionValue;
                        break;
                    case 3:
                        res = lastVelocity;
                        break;
                    case 4:
                        res = movementCollisionCount;
                        break;
                    case 5:
                        res = instanceID;
                        break;
                    case 6:
                        res = this.IsServerAuthorative;
                        break;
                    case 7:
                        res = this.Key;
                        break;
                    case 8:
                        res = StateManager;
                        break;
                    case 9:
                        res = SharedStateData;
                        break;
                    case 10:
                        res = NetworkDataBuffer;
                        break;
                    case 11:
                        res = ConnectionTracker;
                        break;
                    case 12:
                        res = DefaultGroundObject;
                        break;
                    case 13:
                        res = this.CharacterControler;
                        break;
                    default:
                        throw new FastAccessException(token);
                }
            return res;
        }
        /// <summary>
        /// Synchronized, so the lazy creation of the shared map below happens only once even when
        /// several threads ask for tokens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static int GetFastToken(FastTokenKey fastTokenKey, int level)
        {
            // Built on the first call and then reused; each key pairs this type's name with a
            // member name and maps it to the number the switch statements above use.
            if (__FastAccessMap == null)
                __FastAccessMap =
                    new Dictionary<FastTokenKey, int>(13)
                        {
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "m_characterControler"), 1},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "m_defaultFrictionValue"), 2},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "lastVelocity"), 3},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "movementCollisionCount"), 4},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "instanceID"), 5},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "IsServerAuthorative"), 6},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "Key"), 7},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "StateManager"), 8},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "SharedStateData"), 9},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "NetworkDataBuffer"), 10},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "ConnectionTracker"), 11},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "DefaultGroundObject"), 12},
                            {new FastTokenKey("[Game.dll]Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState", "CharacterControler"), 13}
                        };
            int token;
            // A name missing from this map is looked up in Component with level + 1. On a hit the
            // level is stored in the top bits, so token 3 found at level 1 becomes 3 | (1 << 24) =
            // 16777219.
            if (!__FastAccessMap.TryGetValue(fastTokenKey, out token))
                token = Component.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
            else
                token |= level << 24;
            return token;
        }
        #endregion
        #region Fast Access Variables
        private static Dictionary<FastTokenKey, int> __FastAccessMap;
        #endregion

        #region IMovementState
        #region Virtual Funcitons
        /// <summary>
        /// Returns true only when neither the incoming state nor this one is server-authoritative.
        /// </summary>
        public virtual bool ShouldSwitchAndPerformRemoteCall(IMovementState state)
        {
            if (state.IsServerAuthorative)
                return false;

            if (IsServerAuthorative)
                return false;

            return true;
        }

        /// <summary>
        /// Dispatches to exactly one role hook: authority means the active client, otherwise a
        /// non-server world means a passive client, otherwise the server. Authority is checked
        /// first, so a server that holds authority takes the active-client path.
        /// </summary>
        public virtual void OnEnterState(bool HasAuthority, IMovementState previousState)
        {
            if (HasAuthority)
                OnEnterActiveClient(previousState);
            else if (!World.IsServer())
                OnEnterPassiveClient(previousState);
            else
                OnEnterServer(previousState);
        }

        /// <summary>
        /// Uses the same priority as OnEnterState, so a state exits through the role it entered
        /// with as long as authority has not changed in between; the active-client exit removes the
        /// controller subscription.
        /// </summary>
        public virtual void OnExitState(bool HasAuthority)
        {
            if (HasAuthority)
                OnExitActiveClient();
            else if (!World.IsServer())
                OnExitPassiveClient();
            else
                OnExitServer();
        }

        /// <summary>
        /// Same role order again; the passive-client hook receives no delta time because it follows
        /// network snapshots instead of integrating.
        /// </summary>
        public virtual void OnUpdateState(bool HasAuthority, float deltaTime)
        {
            if (HasAuthority)
                OnUpdateActiveClient(deltaTime);
            else if (!World.IsServer())
                OnUpdatePassiveClient();
            else
                OnUpdateServer(deltaTime);
        }
        #endregion

        #endregion

        #region Public API
        /// <summary>
        /// Compares the ground normal's Y with the cosine of the limit. With a 45-degree limit the
        /// cosine is about 0.707, so a normal with Y 0.8 counts as ground and one with Y 0.6 does
        /// not; flat floor has Y 1.
        /// </summary>
        public bool IsOnGround(Angle maxGroundAngle)
        {
            if (SharedStateData.m_currentGround.m_normal.Y < GameMath.Cos(maxGroundAngle))
                return false;

            return true;
        }

        /// <summary>
        /// Uses m_minMoveDistance as a threshold on horizontal velocity and compares squares to
        /// avoid a square root. With 0.5 the limit is 0.25, so an XZ velocity of (0.3, 0.3) gives
        /// 0.18 and does not count as moving.
        /// </summary>
        public bool IsMovingXZ()
        {
            float wantedSpeedSq = StateManager.m_stateSharedData.m_minMoveDistance * StateManager.m_stateSharedData.m_minMoveDistance;

            Vector2 currentVelocity = SharedStateData.m_currentRelativePosition.GetworldVelocity().Sizzle.XZ;

            return currentVelocity.LengthSq > wantedSpeedSq;
        }

        public int GetInstanceID() => instanceID;

        protected override void OnCreate()
        {
            base.OnCreate();
            // Base creation runs first, then a fresh id is taken from the sim instance manager, so
            // every created state gets its own id.
            this.instanceID = World.FindSimInstanceManager().GetNextInstanceID();
        }
        #endregion
        #region Protected Funcitons
        //takes 2 frames worth of network data and uses the data to update the velocity.
        protected Vector3 CalculateVelocityFromNetworkFrames()
        {
            // A missing snapshot falls back to the object's current world position; when both are
            // missing the two points match and the displacement is zero.
            Vector3 activeFrame = NetworkDataBuffer.ActiveSnapshot.Item1 == null ? GameObject.WorldPosition : NetworkDataBuffer.ActiveSnapshot.Item1.Value.data.Position;
            Vector3 previousFrame = NetworkDataBuffer.ActiveSnapshot.Item2 == null ? GameObject.WorldPosition : NetworkDataBuffer.ActiveSnapshot.Item2.Value.data.Position;

            return CalculateVelocityFromNetworkFrames(activeFrame, previousFrame);
        }

        protected Vector3 CalculateVelocityFromNetworkFrames(Vector3 startPoint, Vector3 endPoint)
        {
            // Velocity is distance over the time between frames: a 2-unit move over 0.25 s gives 8
            // units per second. With zero or negative time the division is skipped and the
            // previous lastVelocity is returned.
            if (NetworkDataBuffer.TimeBetweenFrames.Seconds > 0f)
            {
                Vector3 distance = endPoint - startPoint;
                lastVelocity = distance / (float)NetworkDataBuffer.TimeBetweenFrames.Seconds;
            }

            return lastVelocity;
        }

        //calcualtes the input in ground space.
        protected Vector3 GetSurfaceSpaceMovementCommand(Vector3 movementCommand, Vector3 surfaceNormal)
        {
            // A zero-length normal is treated as flat ground so that the cross products below do
            // not collapse to zero.
            if (surfaceNormal.LengthSq == 0.0f)
                surfaceNormal = Vector3.Up;

            // The in-plane axes come from crosses with fixed world directions and are not
            // normalized; input X scales one axis, input Z the other, and input Y is ignored.
            Vector3 relativeFoward = Vector3.Cross(surfaceNormal, Vector3.Back);
            Vector3 relativeRight = Vector3.Cross(surfaceNormal, Vector3.Left);
            return relativeFoward * movementCommand.X + relativeRight * movementCommand.Z;
        }

        //calculates the velocity
        protected Vector3 CalculateVelocity(float timeSpan,
                                        RelativePositionData relativePosition, 
                                        float minHorizontalVelocity, 
                                        float horizontalFriction, 
                                        float verticalFriction, 
                                        bool isAlive, 
                                        MovementCommand movementCommand, 
                                        float acceleration, 
                                        float maxSpeed, 
                                        float gravity,
                                        GroundDetails groundDetails)
        {
            // Starts from the current world velocity and applies, in order, friction damping,
            // input acceleration with a speed cap, a minimum-speed snap to zero and gravity. A
            // character that is not alive gets damping only, with no input and no gravity.
            Vector3 velocity = relativePosition.GetworldVelocity();
            Vector3 worldPosition = relativePosition.GetWorldPosition();

            //dampining. framerate independant
            float verticalFrictionMag = GameMath.PowE(-verticalFriction * timeSpan);
            // Damping is exp(-friction * time), so the result does not depend on frame rate:
            // friction 2 over 0.5 s keeps about 37% of the speed whether taken in one step or
            // many. Horizontal friction is also multiplied by the ground's friction value.
            float horizontalFrictionMag = GameMath.PowE(-horizontalFriction * timeSpan * groundDetails.m_friction);
            velocity = velocity * new Vector3(horizontalFrictionMag, verticalFrictionMag, horizontalFrictionMag);

            if (isAlive)
            {
                if (movementCommand.HasActiveMovementCommand(worldPosition))
                {
                    var movementDirection = movementCommand.GetMovementDirection(worldPosition);
                    // Input adds at most acceleration * timeSpan in the command direction this
                    // step.
                    var displacement = movementDirection * (acceleration * timeSpan);

                    velocity += displacement;

                    float newSpeed = velocity.Length;
                    // The cap is (maxSpeed + flat modifier) * percent modifier; for example, max
                    // 5, flat 1 and percent 1.2 give 7.2, so a new speed of 8 is 0.8 over.
                    float speedDelta = Math.Max(0f, newSpeed - (maxSpeed + SharedStateData.m_movementBuffs.MovementModifierFlat) * SharedStateData.m_movementBuffs.MovementModifierPercent);

                    if (speedDelta > 0.0f)
                    {
                        Vector3 moveDirection = velocity.GetNormalized();
                        // Only the part of this frame's push that lies along the motion is
                        // removed, never more than the excess. With an excess of 0.8 and a push of
                        // 0.3 along the motion, 0.3 is removed, so speed above the cap from other
                        // sources is kept but cannot grow through input.
                        float directionalDisplacement = Math.Max(0, Vector3.Dot(moveDirection, displacement));
                        float clampedDifference = Math.Min(directionalDisplacement, speedDelta);
                        velocity -= moveDirection * clampedDifference;
                    }
                }
                else if (minHorizontalVelocity > 0f)
                {
                    // With no input, a horizontal speed below the minimum snaps to zero while
                    // vertical speed is kept; exponential damping alone would never reach zero.
                    if (velocity.Sizzle.XZ.LengthSq < minHorizontalVelocity * minHorizontalVelocity)
                        velocity = new Vector3(0.0f, velocity.Y, 0.0f);
                }

                // Gravity is applied even on the ground; the collision response later removes the
                // part that pushes into the surface.
                velocity.Y = velocity.Y - gravity * timeSpan;
            }

            return velocity;
        }

        //updates the current relative position to a new gameObject. ex. if player moves to a vehicle, all physics should calculate from the vehicle and not ground.
        protected void ChangeMovementSpace(GameObject newMovementSpace)
        {
            SharedStateData.m_currentRelativePosition.ChangeMovementSpace(newMovementSpace);
        }

        //This could be overriden by the derived state if needed.
        protected virtual Vector3 GetFeetCenterPos(Vector3 worldCharacterPos)
        {
            // By default the character position is the feet center; GetGroundDetails uses it as
            // the start of the ground snap.
            return worldCharacterPos;
        }

        //used to clamp position to map bounds.
        protected virtual Vector3 ClampMovementBounds(Vector3 worldCord)
        {
            // The map bounds rectangle uses X and XMax for world X and Y and YMax for world Z; the
            // height is never clamped.
            worldCord.X = GameMath.Clamp(worldCord.X, SharedStateData.m_mapBounds.X, SharedStateData.m_mapBounds.XMax);
            worldCord.Z = GameMath.Clamp(worldCord.Z, SharedStateData.m_mapBounds.Y, SharedStateData.m_mapBounds.YMax);
            return worldCord;
        }

        // checks for collision against the map bounds. sets the collision values returns collsionTime.
        protected float CheckForMapBoundsCollision(Line3 path, out Vector3 collisionWorldPos, out Vector3 collisionNormal)
        {
            // Only the end point is tested, one side at a time in the order -X, +X, -Z, +Z. The
            // first side crossed returns time 0, the start point and an inward normal; with no
            // crossing the result is 1, the end point and the reversed path direction as the
            // normal.
            if (path.End.X < SharedStateData.m_mapBounds.X)
            {
                collisionWorldPos = path.Start;
                collisionNormal = Vector3.Right;
                return 0f;
            }
            if (path.End.X > SharedStateData.m_mapBounds.XMax)
            {
                collisionWorldPos = path.Start;
                collisionNormal = Vector3.Left;
                return 0f;
            }
            if (path.End.Z < SharedStateData.m_mapBounds.Y)
            {
                collisionWorldPos = path.Start;
                collisionNormal = Vector3.Back;
                return 0f;
            }
            if (path.End.Z > SharedStateData.m_mapBounds.YMax)
            {
                collisionWorldPos = path.Start;
                collisionNormal = Vector3.Front;
                return 0f;
            }

            collisionWorldPos = path.End;
            collisionNormal = (path.Direction * -1f).GetNormalized();
            return 1f;
        }

        //gets the ground height from the collision provider. ray height is 500.
        protected void GetGroundDetails(Vector3 worldCharacterPos)
        {
            Vector3 rayStartPosition = GetFeetCenterPos(worldCharacterPos);
            // The snap uses the range arguments 500 and -500; only the Y of the snapped point is
            // kept, and the ground details are replaced with a fresh GroundDetails holding that
            // height.
            SharedStateData.m_collisionProvider.SnapCoordToGround(rayStartPosition, out Vector3 groundPosition, 500, -500);
            float groundHeight = groundPosition.Y;

            SharedStateData.m_currentGround = new GroundDetails(groundHeight);

            GameObject defaultMovementSpace = null; //Currently not using default ground object because its overriden if the character is on top of anything with a physics body.

            // The movement space is changed to null only when it is not already null.
            if (defaultMovementSpace != SharedStateData.m_currentRelativePosition.m_activeMovementSpace)
                ChangeMovementSpace(defaultMovementSpace);
        }

        protected void GetDefaultGroundDetails()
        {
            // Resets the ground to a default GroundDetails and moves the relative position into
            // DefaultGroundObject.
            SharedStateData.m_currentGround = new GroundDetails();
            ChangeMovementSpace(DefaultGroundObject);
        }

        //sets up character hit and moves it.
        protected void MoveCharacter(Vector3 displacement, float groundingForce, float minGroundForce, float minDistance, float deltaTime)
        {
            #region Force Down
            // Stick to the ground if not jumping (1cml).
            if (groundingForce > 0f)
            {
                // Adds a downward push of groundingForce times the horizontal length, at least
                // minGroundForce, then adds back along the original direction whatever that push
                // took away from the length in that direction. Displacement (3,0,4) with force 0.1
                // gets a push of 0.5 and becomes (3,-0.5,4); its projection is still 5, so nothing
                // is added back.
                Vector3 directionUpHill = Vector3.Up;
                // A zero displacement keeps straight up as the direction, so the push is added
                // back and cancels: (0,0,0) becomes (0,-0.2,0) and then (0,0,0), and a standing
                // character is not pulled down.
                if (!displacement.IsZero)
                    directionUpHill = displacement.GetNormalized();
                float initalMagnitude = displacement.Length;

                displacement.Y -= GameMath.Max(groundingForce * displacement.Sizzle.XZ.Length, minGroundForce);

                float verticleComponent = Vector3.Dot(directionUpHill, displacement);
                float remainingMagnitude = initalMagnitude - verticleComponent;
                displacement += directionUpHill * remainingMagnitude;
            }
            #endregion

            var worldCharacterPos = GameObject.WorldPosition;

            // The displacement arrives as a velocity; multiplying by deltaTime turns it into this
            // frame's move, and the target is then clamped inside the map bounds.
            displacement = displacement * deltaTime;
            displacement = ClampMovementBounds(worldCharacterPos + displacement) - worldCharacterPos;

            // The ground is set to air before the move, so only collision callbacks raised during
            // Move can record new ground; the old value is kept so it can be restored below.
            GroundDetails UntrustedGroundDetails = SharedStateData.m_currentGround;
            SharedStateData.m_currentGround = GroundDetails.AirState(float.MaxValue);

            CharacterControllerComponent.MoveResultFlags flags = 0;
            // Moves of 15 units or more skip the controller sweep and set the position directly.
            if (displacement.Length < c_maxMoveDistance)
            {
                flags = CharacterControler.Move(displacement, 0f, deltaTime);
            }
            else
            {
                // This can happen when moving through a portal, or if the client teleports.
                
                StateManager.SetCharacterPositionInternal(worldCharacterPos + displacement);
            }

            //If the move collided downward but no ground was recorded, keep the previous ground details.
            if ((flags & CharacterControllerComponent.MoveResultFlags.CollidedDown) > 0 && SharedStateData.m_currentGround.IsAir())
            {
                SharedStateData.m_currentGround = UntrustedGroundDetails;
            }

            //If we are still in the air, snap to the ground below to get the ground height.
            if (SharedStateData.m_currentGround.IsAir())
            {
                SharedStateData.m_collisionProvider.SnapCoordToGround(CharacterControler.GetFeetPosition(), out Vector3 groundPosition, 500, -500);
                SharedStateData.m_currentGround.m_height = groundPosition.Y;
            }

            // On both paths the state machine's position is finally set from the controller's feet
            // position.
            StateManager.SetCharacterPositionInternal(CharacterControler.GetFeetPosition());
        }

        //updates the ground details based on the physics collision.
        protected void UpdateGroundValues(PhysicsObjectComponent instance, CharacterControllerComponent.CollisionCallbackDesc collision)
        {
            // Keeps the most upward-facing contact of the move: a collision replaces the ground
            // only when its normal Y is higher than the current one, so a floor contact beats a
            // wall contact within the same frame.
            GroundDetails newGround = SharedStateData.m_currentGround;
            if (collision.worldNormal.Y > newGround.m_normal.Y)
            {
                newGround.m_normal = collision.worldNormal;
                // Friction, parent and height change only for collider contacts; other physics
                // objects change just the normal.
                if (instance is ColliderComponent)
                {
                    ColliderComponent collider = instance as ColliderComponent;
                    PhysicsMaterialComponent physicsMaterial = collider.GetPhysicsMaterialComponent();

                    newGround.m_friction = m_defaultFrictionValue;
                    newGround.m_GroundParent = collider.GameObject;
                    newGround.m_height = collision.worldPos.Y;
                }
            }
            SharedStateData.m_currentGround = newGround;
        }

        protected virtual void SetupCharacterControler()
        {
            // The subscription must be undone by CleanUpCharacterControler, and entering twice
            // without an exit would subscribe twice.
            m_characterControler = StateManager.CharacterController;
            m_characterControler.OnColliderCollision += CollisionResponse;
        }

        protected virtual void CleanUpCharacterControler()
        {
            // The null check lets exit run even if setup never happened; the field is cleared
            // either way.
            if (m_characterControler != null)
            {
                m_characterControler.OnColliderCollision -= CollisionResponse;
            }
            m_characterControler = null;
        }

        //these should be overriden in deriving class.
        protected virtual void CollisionResponse(PhysicsObjectComponent instance, CharacterControllerComponent.CollisionCallbackDesc collisionCallbackDesc)
        {
            // Removes only the velocity component that moves into the surface, since min(dot, 0)
            // is zero when moving away. Velocity (0,-5,2) against a floor normal (0,1,0) gives a
            // dot of -5 and becomes (0,0,2).
            Vector3 worldVelocity = SharedStateData.m_currentRelativePosition.GetworldVelocity();
            float currentMovement = Math.Min(Vector3.Dot(worldVelocity, collisionCallbackDesc.worldNormal), 0f);
            worldVelocity -= collisionCallbackDesc.worldNormal * currentMovement;
            SharedStateData.m_currentRelativePosition.SetWorldVelocity(worldVelocity);
            UpdateGroundValues(instance, collisionCallbackDesc);
        }

        /// <summary>
        /// Goes through the virtual SendChanges, which does nothing here until a derived state
        /// overrides it.
        /// </summary>
        protected void SendChangesToServer()
        {
            SendChanges();
        }
        #endregion Protected Funcitons
        #region Virtual Protected Funcitons
        protected virtual void SendChanges() { }

        #region active client
        /// <summary>
        /// By default the active client is the only role that takes the character controller and
        /// its collision callbacks.
        /// </summary>
        protected virtual void OnEnterActiveClient(IMovementState previousState)
        {
            SetupCharacterControler();
        }

        protected virtual void OnUpdateActiveClient(float timeSpan) { }

        protected virtual void OnExitActiveClient()
        {
            CleanUpCharacterControler();
        }
        #endregion

        #region passive client
        /// <summary>
        /// The passive-client and server hooks do nothing here; derived states supply their
        /// behaviour.
        /// </summary>
        protected virtual void OnEnterPassiveClient(IMovementState previousState) { }

        protected virtual void OnUpdatePassiveClient() { }

        protected virtual void OnExitPassiveClient() { }
        #endregion

        #region server
        protected virtual void OnEnterServer(IMovementState previousState) { }

        protected virtual void OnUpdateServer(float timeSpan) { }

        protected virtual void OnExitServer() { }
        #endregion
        #endregion
    }
}
