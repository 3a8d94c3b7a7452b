/*
 * Moves and spins the ball along lists of timed motion points. LaunchBallMotion installs a path
 * and resets the segment index, completion and ground flags. ClearBallMotion, SimulateThrow and
 * SimulateFallAfterHitAthlete all go through it. Update, reached through UpdatePitching when no
 * pitch controller exists, picks the segment around the current match time. It spins the mesh via
 * ApplyBallSpin, lets a nearby athlete pick the ball up, raycasts for walls and the ground, and
 * fires throw and catch reactions through UpdateHeldStatus. While a PitchFlightController exists
 * it supplies the position instead. Each step writes position and rotation into DataState, which
 * lives on the at-bat controller.
 */
namespace Game
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using Ixtarex.Engine;
    using Ixtarex.Logs;
    using Ixtarex.Util;

    public partial class BallVisual : ClientGameObject
    {
        /// <summary>
        /// One generator shared by every ball. It supplies spin jitter, the random wall-bounce
        /// direction and the seed for bounces off athletes.
        /// </summary>
        static readonly System.Random random = new System.Random();

        #region Internal Properties
        BallConfig ballConfig;

        /// <summary>
        /// The most recent marker object made by SampleCurrentTrajectory or Reflect. Each of those
        /// calls destroys the previous one before creating its own. Once a marker exists,
        /// SampleCurrentTrajectory shortens its time step by LateUpdateDeltaTime.
        /// </summary>
        GameObject debugObject;
        /// <summary>
        /// On a ground hit, a positive bounceInterpolation Hermite-blends from the hit point to the
        /// new position. Otherwise groundInterpolation is used, and the ground case only runs while
        /// groundInterpolation is zero or less.
        /// </summary>
        float bounceInterpolation;
        float groundInterpolation;
        float gravitySizeScaleZ;
        bool gravityPosOffsetZ;

        /// <summary>
        /// Built in OnStart from the BallTrail children of ProjectedObject. EnableTrail,
        /// DisableTrail and ApplyDataState need OnStart to have run first.
        /// </summary>
        List<BallTrail> m_trailRenderers;
        /// <summary>
        /// Switches how wall hits are drawn in SampleCurrentTrajectory and Reflect for non-knuckle
        /// balls.
        /// </summary>
        bool m_isPartOfMoment;

        /// <summary>
        /// Set only by BallHeld and separate from Owner. It supplies the spin axis in Update and
        /// SimulateHitMotion and the catch scale in SimulateThrow, so it must be set before those
        /// run.
        /// </summary>
        AthleteVisual m_owner;

        /// <summary>
        /// Index of the motion point that starts the current segment. LaunchBallMotion resets it to
        /// 0, and Update only moves it forward because its search starts one past it. IsFlyBall and
        /// the axis adjustment in ApplyBallSpin also read it.
        /// </summary>
        int m_motionPointStartBracket;

        /// <summary>
        /// When true, Update only eases the ball toward the last motion point and skips all segment
        /// logic.
        /// </summary>
        bool isRolling;
        /// <summary>
        /// Distance from an athlete's world position within which an unowned, airborne ball is
        /// handed to that athlete in Update.
        /// </summary>
        float pickUpDistance;
        #endregion

        public BallConfig BallConfig
        {
            // Copies the gravity settings out of the config as it is stored, so a null config
            // throws here.
            protected set
            {
                this.ballConfig = value;
                this.gravitySizeScaleZ = this.ballConfig.GravitySizeScaleZ;
                this.gravityPosOffsetZ = this.ballConfig.GravityPosOffsetZ;
            }

            get
            {
                return this.ballConfig;
            }
        }

        public List<BallMotionPoint> MotionPoints
        {
            // Requires at least two points and clears IsMotionComplete. It does not reset the
            // segment index, target or ground flag the way LaunchBallMotion does.
            set
            {
                Precondition.CheckArgument(value, motionPoints => motionPoints != null && motionPoints.Count >= 2, nameof(value));
                this.CurrentMotionPoints = value;
                this.IsMotionComplete = false;
            }
        }

        public GameObject BaseballPropObject
        {
            get { return this.ProjectedMesh; }
            // The prop and ProjectedMesh are the same object, and setting it also makes it the
            // held-pose root.
            set { this.HeldBallPoseRoot = this.ProjectedMesh = value; }
        }

        /// <summary>
        /// Rotation added to the transform on each non-in-game Update step. ApplyBallSpin computes
        /// it, and it is scaled by -1.5 on some wall hits.
        /// </summary>
        public Vector3 MeshRotationOnStep { private get; set; }

        /// <summary>
        /// Update appends the current position here while an in-game ball has not hit the ground,
        /// up to 10 entries. It must be assigned before that point is reached.
        /// </summary>
        public LinkedList<Vector3> PreviousLandPositions { private get; set; }

        /// <summary>
        /// ScaleHeld is applied by AttachBaseballPropToObject and ScaleFree by ResetBaseballProp,
        /// both as uniform local scales on ProjectedMesh.
        /// </summary>
        public float ScaleHeld { private get; set; }
        public float ScaleFree { private get; set; }
        public float ScalePitched { private get; set; }

        // indicates whether this object is part of a game
        public bool InGameBall { private get; set; }

        /// <summary>
        /// Nothing is stored locally. Reads and writes go to the at-bat controller, so
        /// m_matchController must be set in OnStart before any use.
        /// </summary>
        public BallDataState DataState
        {
            protected set { this.m_matchController.AtBatController.SetBallData(value); }
            get { return this.m_matchController.AtBatController.BallData; }
        }

        public bool IsSimulatingHit { protected set; get; }
        public float TimeInHitSimulation { protected set; get; }

        [Browsable(false)]
        public Vector3 CurrentPosition
        {
            get { return this.BallTransform.LocalPosition; }
            set { this.BallTransform.LocalPosition = value; }
        }

        [Browsable(false)]
        public float CurrentAerialPosition { get; private set; }

        /// <summary>
        /// The class of the current segment's start point. Pitch skips spin in Update, and Knuckle
        /// changes spin, the IsMoving rule and how a catch is reported.
        /// </summary>
        public BallClass CurrentClass { get; private set; }

        [Browsable(false)]
        public bool IsInAir { get; private set; }

        /// <summary>
        /// Recomputed by ApplyBallSpin on each Update for non-pitch classes and forced true by the
        /// simulation starters. Update stops before interpolation while it is false.
        /// </summary>
        public bool IsMoving { get; private set; }

        public bool IsMotionComplete { get; private set; }

        [Browsable(false)]
        public bool HasHitGround { get; private set; }

        public AthleteVisual CurrentReciever { get; private set; }
        public AthleteVisual CurrentThrower { get; private set; }

        public bool IsHeld { get; private set; }

        /// <summary>
        /// First set in SimulateThrow from travel time against the catch window. It may be
        /// overwritten when a PreCatch point is reached.
        /// </summary>
        public bool WillBeCaught { get; private set; }

        public float TimeOfMotionEnd { get; private set; }

        public bool IsFlyBall
        {
            // True when any point from the current segment onward is higher than the target's
            // YPos. For example, with YPos 1.0 and a remaining point at Y 1.4, it returns true. It
            // needs both a target and a path.
            get
            {
                float targetHeight = this.CurrentTarget.YPos;
                for (int it = this.m_motionPointStartBracket; it < this.CurrentMotionPoints.Count; ++it)
                {
                    if (this.CurrentMotionPoints[it].Position.Y > targetHeight)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool IsBeingPitched { get { return this.PitchFlightController != null; } }

        public float Radius { get; private set; }
        public float Diameter { get; private set; }

        /// <summary>
        /// The athlete holding the ball. Update assigns it on automatic pickup. While it is set,
        /// wall and ground reactions are skipped and ApplyBallSpin derives its own speed.
        /// </summary>
        [Browsable(false)]
        public AthleteVisual Owner { private get; set; }

        public PitchFlightController PitchFlightController
        {
            get { return this.pitchFlightController; }
            protected set { this.pitchFlightController = value; }
        }

        PitchFlightController pitchFlightController;

        #region Functionality Methods

        /// <summary>
        /// Stores the state on the at-bat controller, snaps the transform to its position and
        /// rotation, and hides the trails.
        /// </summary>
        public void ApplyDataState(BallDataState dataState)
        {
            this.DataState = dataState;

            this.BallTransform.LocalPosition = dataState.BallPosition;
            this.BallTransform.LocalRotation = dataState.BallRotation;

            this.DisableTrail();
        }

        /// <summary>
        /// The base call stores the id and registers with the controller before ball data is
        /// initialised. With the id check in OnStart, initialisation happens whichever of start and
        /// registration comes second.
        /// </summary>
        public override void OnClientObjectRegistered(SharedObjectId id)
        {
            base.OnClientObjectRegistered(id);
            Logger.AssertIsNotNull(this.ObjectId);

            this.InitializeBallData();
        }

        public void EnableTrail()
        {
            this.m_trailRenderers.ForEach(renderer => renderer.IsVisible = true);
        }

        public void DisableTrail()
        {
            this.m_trailRenderers.ForEach(renderer => renderer.IsVisible = false);
        }

        public void SetIsPartOfMoment(bool isPartOfMoment)
        {
            this.m_isPartOfMoment = isPartOfMoment;
        }

        /// <summary>
        /// During a pitch the flight controller alone decides position, and both the transform and
        /// DataState receive it. Without a controller the normal path motion runs.
        /// </summary>
        public void UpdatePitching(float dt)
        {
            if (this.IsBeingPitched)
            {
                Vector3 position = this.PitchFlightController.Update(dt);
                this.BallTransform.LocalPosition = position;
                this.DataState.BallPosition = position;
            }
            else
            {
                this.Update(dt);
            }
        }

        public void Update(float dt)
        {
            // Does nothing until a path is set. ClearBallMotion nulls the path and then
            // immediately relaunches a stationary one.
            if (this.CurrentMotionPoints != null)
            {
                // Working copies that end up in DataState at the bottom of the method. The early
                // returns above that point leave DataState untouched.
                Vector3 simulatedBallPosition = this.BallTransform.LocalPosition;
                Vector3 simulatedBallRotation = this.BallTransform.LocalRotation;

                // Knuckle balls get a zero spin speed, which, with no Owner, leaves a zero
                // rotation step while moving. Other non-pitch classes spin about m_owner's left
                // axis at a random 700 to 900 degrees per second. ApplyBallSpin also refreshes
                // IsMoving for the check below.
                if (this.CurrentClass != BallClass.Pitch)
                {
                    if (this.CurrentClass == BallClass.Knuckle)
                    {
                        this.ApplyBallSpin(Vector3.Right, 0.0f);
                    }
                    else
                    {
                        this.ApplyBallSpin(this.m_owner.Athlete.GetGlobalVector(Vector3.Left), 700.0f + ((float)random.NextDouble() * 200.0f));
                    }
                }

                if (this.isRolling)
                {
                    // While below the last point's height, position and rotation ease toward it
                    // with factor dt*10. For example, dt 0.016 closes 16% of the remaining gap per
                    // frame. At or above that height the motion is marked complete and grounded.
                    if (this.CurrentPosition.Y < this.CurrentMotionPoints[this.CurrentMotionPoints.Count - 1].Position.Y)
                    {
                        Vector3 startPosition = this.CurrentPosition;
                        Vector3 startRotation = this.BallTransform.LocalRotation;
                        Vector3 endPosition = this.CurrentMotionPoints[this.CurrentMotionPoints.Count - 1].Position;
                        Vector3 endRotation = startRotation + this.ballConfig.GetRoll(dt);

                        this.BallTransform.LocalPosition = Vector3.Lerp(startPosition, endPosition, dt * 10.0f);
                        this.BallTransform.LocalRotation = Vector3.Lerp(startRotation, endRotation, dt * 10.0f);
                    }
                    else
                    {
                        this.IsMotionComplete = true;
                        this.HasHitGround = true;
                    }

                    return;
                }

                if (!this.IsMoving)
                {
                    return;
                }

                float timeSinceStart = this.m_matchController.TimeSinceStart;
                // Before the first point's time the ball is flagged airborne but left where it is.
                if (timeSinceStart < this.CurrentMotionPoints[0].Time)
                {
                    this.IsInAir = true;
                    return;
                }

                Vector3 lastMotionPointPosition = this.CurrentMotionPoints[this.CurrentMotionPoints.Count - 1].Position;

                // Arriving within 0.25 units of the final point counts as finished and grounded,
                // regardless of the remaining time.
                if ((lastMotionPointPosition - this.CurrentPosition).Length < 0.25f)
                {
                    this.IsMotionComplete = true;
                    this.HasHitGround = true;
                    return;
                }

                this.IsInAir = false;

                // Elapsed time since the first point's time, compared against each point's Time as
                // stored. For example, first Time 2.0 and match time 3.5 give 1.5. With a last
                // Time of 1.2, the path is already over.
                float flightTime = timeSinceStart - this.CurrentMotionPoints[0].Time;
                float lastMotionPointTime = this.CurrentMotionPoints[this.CurrentMotionPoints.Count - 1].Time;
                if (flightTime >= lastMotionPointTime)
                {
                    this.IsMotionComplete = true;

                    // Exact vector equality, so this only flags ground contact when the ball
                    // already sits exactly on the final point.
                    if (this.CurrentPosition == this.CurrentMotionPoints[this.CurrentMotionPoints.Count - 1].Position)
                    {
                        this.HasHitGround = true;
                    }

                    // With a target, the ball snaps to the final point and takes that point's
                    // class.
                    if (this.CurrentTarget != null)
                    {
                        this.CurrentPosition = lastMotionPointPosition;
                        this.CurrentClass = this.CurrentMotionPoints[this.CurrentMotionPoints.Count - 1].Class;
                    }

                    return;
                }

                // Segment motion only runs while the round is in its Pitch state. Without a round
                // context it runs unconditionally.
                if (this.RoundContext != null && this.RoundContext.State != RoundState.Pitch)
                {
                    return;
                }

                // The first later point whose Time is at least flightTime closes the segment.
                // Because flightTime is below the last Time here, a segment is always found.
                for (int motionPointIt = this.m_motionPointStartBracket + 1; motionPointIt < this.CurrentMotionPoints.Count; ++motionPointIt)
                {
                    BallMotionPoint nextMotionPoint = this.CurrentMotionPoints[motionPointIt];
                    if (flightTime <= nextMotionPoint.Time)
                    {
                        BallMotionPoint prevMotionPoint = this.CurrentMotionPoints[motionPointIt - 1];
                        this.CurrentClass = prevMotionPoint.Class;
                        this.m_motionPointStartBracket = motionPointIt - 1;

                        this.UpdateHeldStatus(prevMotionPoint, motionPointIt - 1);

                        Vector3 flightSpinOnStep;

                        // Fraction through the segment, clamped to 0..1. For example, prev Time
                        // 0.4, next 0.6 and flightTime 0.45 give 0.25.
                        float lerpVal = (flightTime - prevMotionPoint.Time) / (nextMotionPoint.Time - prevMotionPoint.Time);
                        lerpVal = System.Math.Min(System.Math.Max(lerpVal, 0.0f), 1.0f);

                        Vector3 simulatedBallTempPosition = Vector3.Lerp(prevMotionPoint.Position, nextMotionPoint.Position, lerpVal);

                        if (this.Owner == null)
                        {
                            // Pickup is only tried with a round context and the ball above Y 0.
                            // The first athlete in list order within pickUpDistance of the
                            // interpolated point takes it.
                            bool beginIdentification = this.RoundContext != null && this.CurrentPosition.Y > 0.0f;
                            if (beginIdentification)
                            {
                                foreach (AthleteVisual athlete in this.RoundContext.Athletes)
                                {
                                    float owningDifference = Vector3.Distance(simulatedBallTempPosition, athlete.Athlete.Transform.GetWorldPosition());
                                    if (owningDifference < this.pickUpDistance)
                                    {
                                        this.Owner = athlete;
                                        this.Owner.PickUpBallImmediate(this);
                                        break;
                                    }
                                }
                            }
                        }

                        // In-game balls follow the interpolated point exactly. Other balls are
                        // placed by SampleCurrentTrajectory and adjusted by the collision checks
                        // below.
                        if (this.InGameBall)
                        {
                            this.BallTransform.LocalPosition = simulatedBallPosition = simulatedBallTempPosition;
                        }
                        else
                        {
                            // The configured spin step is divided by the match's visual
                            // acceleration multiplier before being added.
                            flightSpinOnStep = this.MeshRotationOnStep / this.m_matchController.VisualBallAccelerationMultiplier;

                            // This overwrites CurrentPosition with the previous point plus its
                            // horizontal velocity times the time since that point. The
                            // interpolated point is used only for the ray below.
                            this.SampleCurrentTrajectory(prevMotionPoint.Velocity, prevMotionPoint.Position, flightTime - prevMotionPoint.Time, prevMotionPoint.Class);

                            Vector3 currentPosition = this.CurrentPosition;
                            // A single ray from the last simulated position toward the
                            // interpolated point; a zero-length ray is skipped.
                            Vector3[] rayDirection = new Vector3[]
                            {
                                simulatedBallTempPosition - simulatedBallPosition
                            };

                            foreach (Vector3 direction in rayDirection)
                            {
                                if (direction == Vector3.Zero)
                                {
                                    continue;
                                }

                                // The ray is cast with length 1.0. Hits only matter while nobody
                                // owns the ball, and they are told apart by the hit object's name.
                                RaycastResult rayCastResult = this.OverridenPhysicsComponent.MatchRaycast(currentPosition, direction, 1.0f);
                                if (!rayCastResult.IsNull && this.Owner == null)
                                {
                                    switch (rayCastResult.ObjectHit.Name)
                                    {
                                        case "Wall":
                                            // Draws a random unit vector. When the travel
                                            // direction is at least 135 degrees from Back plus
                                            // that vector, the spin step reverses and grows by
                                            // half. For example, (0,10,0) becomes (0,-15,0).
                                            Vector3 randomDirection = new Vector3(
                                                (float)((random.NextDouble() * 2.0) - 1.0),
                                                (float)((random.NextDouble() * 2.0) - 1.0),
                                                (float)((random.NextDouble() * 2.0) - 1.0)).Normalized;

                                            if (Vector3.Angle(direction, Vector3.Back + randomDirection) >= 135.0f)
                                            {
                                                this.MeshRotationOnStep *= (-1.5f);
                                            }

                                            // Reflect receives the mirrored direction in its
                                            // normal parameter. It only creates marker and line
                                            // objects and does not move the ball.
                                            this.Reflect(
                                                prevMotionPoint.Velocity,
                                                Vector3.Reflect(direction, rayCastResult.HitNormal),
                                                currentPosition,
                                                flightTime - prevMotionPoint.Time,
                                                prevMotionPoint.Class);

                                            break;

                                        case "BallGroundCollider":
                                            // Ground contact is handled only while
                                            // groundInterpolation is zero or less.
                                            if (this.groundInterpolation <= 0.0f)
                                            {
                                                if (this.m_matchController == null)
                                                {
                                                    this.m_matchController = this.GameObject.GetComponentInParent<ClientMatchController>();
                                                    Logger.LogError("MatchController was null when it should not have");
                                                }

                                                this.HasHitGround = true;

                                                Vector3 reflectedVelocity = this.OverridenPhysicsComponent.MatchReflect(direction, rayCastResult.HitNormal);
                                                // A rebound whose Y is 0.004 or less is flattened to
                                                // zero, on both the reflected vector and the
                                                // previous point's velocity.
                                                if (reflectedVelocity.Y <= 0.004f)
                                                {
                                                    reflectedVelocity.Y = 0.0f;
                                                    prevMotionPoint.Velocity.Y = 0.0f;
                                                }

                                                // Pins the ball just above the ground at Y 0.004,
                                                // keeping the last simulated X and Z.
                                                this.CurrentPosition = new Vector3(simulatedBallPosition.X, 0.004f, simulatedBallPosition.Z);

                                                this.Reflect(
                                                    prevMotionPoint.Velocity,
                                                    reflectedVelocity,
                                                    this.CurrentPosition,
                                                    flightTime - prevMotionPoint.Time,
                                                    prevMotionPoint.Class);

                                                // Since this branch needs groundInterpolation at or
                                                // below zero, the second blend only runs when it is
                                                // exactly zero.
                                                if (this.bounceInterpolation > 0.0f)
                                                {
                                                    this.CurrentPosition = Vector3.HermiteInterpolate(rayCastResult.HitLocation, this.CurrentPosition, this.bounceInterpolation);
                                                }
                                                else if (this.groundInterpolation >= 0.0f)
                                                {
                                                    this.CurrentPosition = Vector3.HermiteInterpolate(rayCastResult.HitLocation, this.CurrentPosition, this.groundInterpolation);
                                                }
                                            }
                                            break;
                                    }
                                }

                            }

                            // Commits the collision-adjusted position and adds this step's spin,
                            // then refreshes the working copies written to DataState below.
                            this.BallTransform.LocalPosition = this.CurrentPosition;

                            this.BallTransform.LocalRotation = this.BallTransform.LocalRotation + flightSpinOnStep;

                            simulatedBallPosition = this.BallTransform.LocalPosition;
                            simulatedBallRotation = this.BallTransform.LocalRotation;
                        }

                        // Only one segment is processed per frame.
                        break;
                    }
                }

                // The landing history is capped at 10 entries and only grows for in-game balls
                // that have not touched the ground.
                if (!this.HasHitGround && this.PreviousLandPositions.Count < 10 && this.InGameBall)
                {
                    this.PreviousLandPositions.AddLast(this.CurrentPosition);
                }

                this.DataState.BallPosition = simulatedBallPosition = this.BallTransform.LocalPosition;
                this.DataState.BallRotation = simulatedBallRotation = this.BallTransform.LocalRotation;
            }
        }

        public void ApplyBallSpin(Vector3 angularDir, float degreesPerSecond)
        {
            // Only the direction of the axis matters here; its length is replaced by the speed
            // below.
            angularDir.Normalize();

            // see if it is moving with a throw
            if (this.Owner != null)
            {
                // While owned, dt works out to start time plus elapsed time. For example, start
                // 1.0, end 3.0 and match time 2.0 give a fraction of 0.5 and dt 2.0, so the speed
                // becomes 3000 degrees per second. A dt below Clock.TweakedDeltaTime is raised to
                // it.
                float timePassed = this.m_matchController.TimeSinceStart - this.CurrentMotionPoints[0].Time;
                float lerpVal = timePassed / (this.CurrentMotionPoints[this.CurrentMotionPoints.Count - 1].Time - this.CurrentMotionPoints[0].Time);
                float startTime = this.CurrentMotionPoints[0].Time;
                float endTime = this.CurrentMotionPoints[this.CurrentMotionPoints.Count - 1].Time;
                float dt = startTime + ((endTime - startTime) * lerpVal);

                if (Clock.TweakedDeltaTime > dt)
                {
                    dt = Clock.TweakedDeltaTime;
                }

                // For each segment already passed, the first three steps use Down and later ones
                // Right. Each adds that axis with the sign opposite to the axis's current lean.
                // The final step pushes further along whichever X side it already leans to. The
                // result is not renormalised.
                for (int it = 0; it < this.m_motionPointStartBracket; ++it)
                {
                    Vector3 euler = it <= 2 ? Vector3.Down : Vector3.Right;
                    angularDir += Vector3.Dot(euler, angularDir) > 0 ? -euler : euler;
                }

                angularDir -= Vector3.Dot(Vector3.Right, angularDir) < 0 ? Vector3.Right : -Vector3.Right;

                degreesPerSecond = 1500.0f * dt;
            }

            // Knuckle balls move until they hit the ground. Other balls move while above the
            // target's height or not yet grounded, so they need a target.
            this.IsMoving = this.CurrentClass == BallClass.Knuckle ? !this.HasHitGround : (this.CurrentTarget.YPos < this.CurrentPosition.Y) || !this.HasHitGround;
            if (this.IsMoving)
            {
                // Converts degrees per second to a per-step rotation at 30 steps per second. For
                // example, 800 gives about 26.7 degrees per step.
                this.MeshRotationOnStep =
                    angularDir * (degreesPerSecond * (1.0f / 30.0f));
                return;
            }

            // Once stopped, the step value is snapped to the nearest 90-degree orientation,
            // written to the transform, and the angular direction is cleared.
            this.MeshRotationOnStep = this.BallTransform.LocalRotation =
                GeometryUtility.RoundDegreesToNearestNinetyDegreeOrientation(this.MeshRotationOnStep);
            this.AngularDirection = Vector3.Zero;
        }

        public void BallHeld(AthleteVisual owner)
        {
            this.m_owner = owner;
        }

        public void AttachBaseballPropToObject(GameObject holder)
        {
            // Reparents the ball to the holder, makes Update follow paths exactly, and applies the
            // held scale.
            this.ParentBone = holder;
            this.InGameBall = true;
            this.ProjectedMesh.Transform.LocalScale = Vector3.FromSingle(this.ScaleHeld);
        }

        public void ResetBaseballProp()
        {
            // Returns the ball to the visible-object parent, stops exact path following, clears
            // the spin step and applies the free scale.
            this.ParentBone = this.m_matchController.VisibleObjectParent;
            this.InGameBall = false;
            this.MeshRotationOnStep = Vector3.Zero;
            this.ProjectedMesh.Transform.LocalScale = Vector3.FromSingle(this.ScaleFree);
        }
        #endregion

        #region Unity Functions

        public override void OnStart()
        {
            this.HasHitGround = false;

            // The controller must be found first. The physics override, DataState and most later
            // calls go through it.
            this.m_matchController = this.GameObject.GetComponentInParent<ClientMatchController>();

            this.OverridenPhysicsComponent = this.m_matchController.GetOverrideOptionsComponent<PhysicsOverridenOptionsComponent>();

            this.CurrentThrower = null;
            this.CurrentReciever = null;

            this.InitBallVisualData();
            this.m_trailRenderers = new List<BallTrail>(this.ProjectedObject.GetComponentsInChildren<BallTrail>());

            if (this.ObjectId != null)
            {
                this.InitializeBallData();
            }
        }

        public override void OnStop()
        {
        }

        #endregion

        public void StartSimulatingBallFromHit()
        {
            this.IsMoving = true;
            this.IsSimulatingHit = true;
            this.TimeInHitSimulation = 0.0f;
        }

        /// <summary>
        /// Requires a round context, since the target is taken from it. The ball jumps to the first
        /// point at once, and completion, ground and segment state start fresh.
        /// </summary>
        public void LaunchBallMotion(List<BallMotionPoint> motionPoints)
        {
            Assert.True(motionPoints.Count >= 3, "Not enough ball motion points");

            this.CurrentMotionPoints = motionPoints;
            this.CurrentTarget = this.RoundContext.CurrentTarget;

            this.m_motionPointStartBracket = 0;

            this.IsMotionComplete = false;
            this.HasHitGround = false;

            // The value is floored at 0.2 and then divided by the velocity multiplier. For
            // example, with target YPos 1 and first velocity (2,3,1), 3 plus |600 + 65.67| gives
            // about 668.67.
            this.TimeOfMotionEnd = System.Math.Max(
                (this.CurrentTarget.YPos * motionPoints[0].Velocity.Y) + System.Math.Abs((200.0f * this.CurrentTarget.YPos * (motionPoints[0].Velocity.X + motionPoints[0].Velocity.Z)) - ((200.0f / 3.0f - this.CurrentTarget.YPos) * (motionPoints[0].Velocity.X - motionPoints[0].Velocity.Y))),
                0.2f);

            this.TimeOfMotionEnd /= this.m_matchController.VisualBallVelocityMultiplier;

            this.CurrentPosition = motionPoints[0].Position;
            this.CurrentClass = motionPoints[0].Class;
        }

        public void ClearBallMotion()
        {
            // Detaches the ball, then launches a three-point path that stays at one position with
            // zero velocity. Update then holds a valid, stationary path.
            this.InGameBall = false;
            this.ParentBone = this.m_matchController.VisibleObjectParent;
            this.CurrentMotionPoints = null;
            this.LaunchBallMotion(new List<BallMotionPoint>
            {
                new BallMotionPoint(new Vector3(1.01f, 0.2f, 0.1f), Vector3.Zero, 0.0f, BallClass.Bunt),
                new BallMotionPoint(new Vector3(1.01f, 0.2f, 0.1f), Vector3.Zero, 0.01f, BallClass.Bunt),
                new BallMotionPoint(new Vector3(1.01f, 0.2f, 0.1f), Vector3.Zero, 0.01f, BallClass.Bunt),
            });
        }

        public void SimulateHitMotion(Vector3 initialVelocity, Vector3 initialPosition, BallClass initialClass)
        {
            // Stores the initial hit data on the shared state and takes the spin axis from
            // m_owner's up vector. The ball is placed by one trajectory sample at time zero, less
            // LateUpdateDeltaTime once a marker exists, and is marked complete immediately.
            this.ParentBone = this.m_matchController.VisibleObjectParent;

            this.DataState.InitialHitVelocity = initialVelocity;
            this.DataState.InitialHitPosition = initialPosition;
            this.DataState.InitialBallClass = initialClass;

            this.AngularDirection = this.m_owner.Athlete.GetGlobalVector(Vector3.Up);
            this.SampleCurrentTrajectory(initialVelocity, initialPosition, 0.0f, initialClass);
            this.IsMotionComplete = true;
        }

        public void SimulateThrow(AthleteVisual thrower, AthleteVisual throwTarget)
        {
            // Travel time is a tenth of the distance to the receiver's catch position, with a
            // minimum of 0.02. For example, 15 units gives 1.5 and 0.1 units gives 0.02.
            this.SimulateThrow(
                thrower,
                throwTarget,
                throwTarget.Athlete.OverheadBallPositioner.GetWorldPosition(),
                System.Math.Max(Vector3.Distance(this.CurrentPosition, throwTarget.BallCatchPosition) / 10.0f, 0.02f));
        }

        public void SimulateThrow(AthleteVisual thrower, AthleteVisual throwTarget, float travelTime)
        {
            this.SimulateThrow(
                thrower,
                throwTarget,
                throwTarget.Athlete.OverheadBallPositioner.GetWorldPosition(),
                travelTime);
        }

        public void SimulateThrow(
            AthleteVisual thrower,
            AthleteVisual throwTarget,
            Vector3 throwTargetPosition,
            float travelTime)
        {
            // The thrower learns of the throw before the path is built, and the ball is reparented
            // to the match's base object so it travels in match space.
            this.CurrentThrower = thrower;
            this.CurrentReciever = throwTarget;
            thrower.RegisterBallThrow(this);

            this.ParentBone = this.m_matchController.GameObjectBase;

            this.TimeInHitSimulation = 0.0f;

            this.IsMoving = this.IsSimulatingHit = true;
            // Flagged as caught when travel time is under the catch window times the catch scale.
            // For example, a window of 1.0 and scale 1.2 accept throws shorter than 1.2.
            this.WillBeCaught = travelTime < (this.m_matchController.BallCatchWindowValue * this.m_owner.MatchController.BallCatchScale);

            this.LaunchBallMotion(this.m_matchController.ThrowFactory.SimulateThrow(
                thrower.Athlete.BallPositioner.GetWorldPosition(),
                thrower.Athlete.OverheadBallPositioner.GetWorldPosition(),
                throwTargetPosition,
                travelTime));

            // Set after the launch, which takes the round's target, so the catch check uses the receiver's.
            this.CurrentTarget = throwTarget.CatchTarget;
        }

        public void SimulateFallAfterHitAthlete(AthleteVisual victim)
        {
            this.IsMoving = true;
            this.IsSimulatingHit = true;
            this.TimeInHitSimulation = 0.0f;

            this.LaunchBallMotion(this.m_matchController.ThrowFactory.SimulateBounceOffAthlete(
                victim,
                random.Next(1, int.MaxValue)));
        }

        /// <summary>
        /// Called on each Update pass for the current segment's start point. The athlete calls
        /// below therefore repeat every frame while that point starts the segment.
        /// </summary>
        void UpdateHeldStatus(BallMotionPoint currentMotionPoint, int currentMotionPointIndex)
        {
            // if the current motion point is EnterHand, PreCatch, or Catch, then activate the catching animation
            switch (currentMotionPoint.Status)
            {
                // An ordinary flight point keeps the ball moving, marks it in air, and tells any
                // receiver Catch(false).
                case BallHeldStatus.NotApplicable:
                    this.IsMoving = true;
                    this.DataState.BallMotionType = BallMotionType.InAir;
                    if (this.CurrentReciever != null)
                    {
                        this.CurrentReciever.Catch(false);
                    }
                    break;

                case BallHeldStatus.Throw:
                    if (this.CurrentThrower != null)
                    {
                        this.CurrentThrower.Throw();
                    }
                    break;

                // Without a known receiver, the round's current receiving athlete is used here and
                // in the two cases below.
                case BallHeldStatus.EnterHand:
                    if (this.CurrentReciever == null)
                    {
                        this.CurrentReciever = this.RoundContext.CurrentReceivingAthlete;
                    }
                    this.DataState.BallMotionType = BallMotionType.Catchable;
                    break;

                case BallHeldStatus.PreCatch:
                    if (this.CurrentReciever == null)
                    {
                        this.CurrentReciever = this.RoundContext.CurrentReceivingAthlete;
                    }
                    this.CurrentReciever.PreCatch();
                    this.DataState.BallMotionType = BallMotionType.Locked;

                    // this is the point where we raise the "caught" flag
                    // if this is a simulated catch, target = reciever
                    if (currentMotionPointIndex > 1)
                    {
                        Assert.True(
                            !this.CurrentMotionPoints[currentMotionPointIndex - 1].Status.IsHeld() &&
                            !this.CurrentMotionPoints[currentMotionPointIndex - 2].Status.IsHeld(),
                            "Ball moved to pre-catch from catch or throw");

                        this.WillBeCaught = this.CurrentTarget == this.CurrentReciever.CatchTarget;
                    }

                    break;

                case BallHeldStatus.Catch:
                    if (this.CurrentReciever == null)
                    {
                        this.CurrentReciever = this.RoundContext.CurrentReceivingAthlete;
                    }

                    // A knuckle catch keeps the ball's motion type as in air and passes true to
                    // the receiver's Catch.
                    this.DataState.BallMotionType = this.CurrentClass == BallClass.Knuckle ? BallMotionType.InAir : BallMotionType.Default;
                    this.CurrentReciever.Catch(this.CurrentClass == BallClass.Knuckle);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the marker at the ball's ground projection and flattens the velocity. It casts
        /// rays along it and along Left and Right, or only along it for Bunt, and draws lines and
        /// calls Reflect where they hit. Only Knuckle and Bunt get coloured, scaled markers.
        /// Finally it sets CurrentPosition to the start plus flat velocity times the trimmed time,
        /// and zeroes CurrentAerialPosition.
        /// </summary>
        void SampleCurrentTrajectory(
            Vector3 initialVelocity,
            Vector3 initialPosition,
            float accumulatedTime,
            BallClass ballClass)
        {
            // The time is read before the old marker is destroyed. Any call after the first
            // therefore subtracts LateUpdateDeltaTime and can go negative at small accumulated
            // times.
            float dt = accumulatedTime - (this.debugObject != null ? this.m_matchController.LateUpdateDeltaTime : 0.0f);
            this.debugObject?.Destroy();
            this.debugObject = new GameObject("test_grav_debug");
            this.debugObject.Transform.LocalPosition = new Vector3(this.CurrentPosition.X, 0.004f, this.CurrentPosition.Z);

            initialVelocity.Y = 0.0f;

            Vector3[] rayDirection =
            {
                initialVelocity,
                Vector3.Left,
                Vector3.Right
            };
            for (int it = 0; it < rayDirection.Length; ++it)
            {
                GameObject test_grav_line = new GameObject("test_grav_line");
                if (ballClass == BallClass.Knuckle ||
                    ballClass == BallClass.Bunt)
                {
                    switch (it)
                    {
                        case 0:
                            this.debugObject.Transform.LocalScale *= dt;
                            this.debugObject.Transform.Scale(1.025f);
                            this.debugObject.RenderComponent.Material.Color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                            break;

                        case 1:
                            this.debugObject.Transform.LocalScale *= dt;
                            this.debugObject.Transform.Scale(1.0f);
                            this.debugObject.RenderComponent.Material.Color = new Color(0.0f, 1.0f, 0.0f, 1.0f);

                            test_grav_line.Transform.Parent = this.debugObject.Transform;
                            test_grav_line.Transform.LocalPosition = Vector3.Zero;
                            break;

                        case 2:
                            this.debugObject.Transform.LocalScale *= dt;
                            this.debugObject.Transform.Scale(1.0f);
                            this.debugObject.RenderComponent.Material.Color = new Color(0.0f, 1.0f, 1.0f, 1.0f);

                            test_grav_line.Transform.Parent = this.debugObject.Transform;
                            test_grav_line.Transform.LocalPosition = Vector3.Zero;
                            break;
                    }
                }

                // Direction is scaled by the trimmed time and cast with length 10 from the
                // marker's world position.
                RaycastResult rayCastResult = this.OverridenPhysicsComponent.MatchRaycast(
                    this.debugObject.Transform.GetWorldPosition(),
                    rayDirection[it] * dt,
                    10.0f);

                if (!rayCastResult.IsNull)
                {
                    Color previousColor = this.debugObject.RenderComponent.Material.Color;
                    Vector3 parent = this.debugObject.Transform.GetWorldPosition();
                    GameObject test_grav_line2 = new GameObject("test_grav_line2");

                    if (rayCastResult.ObjectHit.Name.Equals("Wall"))
                    {
                        if (ballClass == BallClass.Knuckle ||
                            ballClass == BallClass.Bunt)
                        {
                            this.debugObject.RenderComponent.Material.Color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
                        }

                        // The distance to the hit is divided by the ray's length and then by 0.1,
                        // and the marker scale is multiplied by a fixed factor of that before
                        // Reflect recurses.
                        float time = ((rayCastResult.HitLocation - this.debugObject.Transform.GetWorldPosition()).Length / rayCastResult.Direction.Length) / 0.1f;
                        float scale = 0.0174603182f * time;
                        this.debugObject.Transform.LocalScale *= scale;

                        test_grav_line2.Transform.Parent = this.debugObject.Transform;
                        test_grav_line2.Transform.LocalPosition = Vector3.Zero;

                        Vector3 reflectDirection = this.OverridenPhysicsComponent
                            .MatchReflect(rayDirection[it], rayCastResult.HitNormal)
                            .Normalized;
                        Vector3 reflectLine = reflectDirection * (Vector3.Reflect(initialVelocity, rayCastResult.HitNormal).Length * time);
                        this.Reflect(
                            rayDirection[0],
                            reflectLine - rayCastResult.HitLocation,
                            this.debugObject.Transform.GetWorldPosition(),
                            time,
                            ballClass);

                        this.debugObject.RenderComponent.Material.Color = previousColor;
                        this.debugObject.Transform.LocalScale /= scale;
                    }
                    else
                    {
                        // For a non-wall hit, a line runs from the hit point to a spot 1/60 below
                        // the marker. Reflect is then called with a fixed time of 0.01.
                        Vector3 reflectLength2 = Vector3.Down * (1.0f / 30.0f);
                        reflectLength2 *= 0.5f;

                        Vector3 localPosition = this.debugObject.Transform.GetWorldPosition() + reflectLength2;
                        test_grav_line2.Transform.LocalPosition = rayCastResult.HitLocation;

                        if (ballClass == BallClass.Knuckle ||
                            ballClass == BallClass.Bunt)
                        {
                            this.debugObject.RenderComponent.Material.Color = new Color(1.0f, 0.0f, 1.0f, 1.0f);
                            test_grav_line2.Transform.Parent = this.debugObject.Transform;
                        }

                        test_grav_line2.AddComponent<LineRendererComponent>().Points = new List<Vector3>
                        {
                            test_grav_line2.Transform.GetWorldPosition(),
                            localPosition
                        };

                        Vector3 reflectDirection = this.OverridenPhysicsComponent
                            .MatchReflect(rayDirection[it], rayCastResult.HitNormal)
                            .Normalized;
                        Vector3 reflectLine = reflectDirection * (Vector3.Reflect(initialVelocity, rayCastResult.HitNormal).Length * 0.01f);
                        this.Reflect(
                            rayDirection[0],
                            reflectLine,
                            localPosition,
                            0.01f,
                            ballClass);
                    }

                    // A line from the pre-hit position to the hit is drawn, unless a non-knuckle
                    // ball in a moment hits a Wall. In that case the marker moves to the hit and
                    // the line runs 10 units against the hit normal.
                    if (ballClass == BallClass.Knuckle ||
                        !rayCastResult.ObjectHit.Name.Equals("Wall") ||
                        !this.m_isPartOfMoment)
                    {
                        this.debugObject.AddComponent<LineRendererComponent>().Points = new List<Vector3>
                        {
                            parent,
                            rayCastResult.HitLocation,
                        };
                    }
                    else
                    {
                        GameObject test_grav_line3 = new GameObject("test_grav_line3");
                        float time2 = ((rayCastResult.HitLocation - this.debugObject.Transform.GetWorldPosition()).Length / rayCastResult.Direction.Length) / 0.1f;
                        float scale2 = 0.0174603182f * time2;
                        this.debugObject.Transform.LocalScale *= scale2;
                        this.debugObject.Transform.LocalPosition = rayCastResult.HitLocation;
                        test_grav_line3.Transform.Parent = this.debugObject.Transform;

                        this.debugObject.AddComponent<LineRendererComponent>().Points = new List<Vector3>
                        {
                            rayCastResult.HitLocation,
                            rayCastResult.HitLocation - (rayCastResult.HitNormal * 10.0f),
                        };
                    }
                }
                else if (ballClass == BallClass.Knuckle ||
                    ballClass == BallClass.Bunt)
                {
                    this.debugObject.RenderComponent.Material.Color = new Color(0.0f, 0.0f, 1.0f, 1.0f);

                    test_grav_line.Transform.Parent = this.debugObject.Transform;
                    test_grav_line.Transform.LocalPosition = Vector3.Zero;
                    test_grav_line.AddComponent<LineRendererComponent>().Points = new List<Vector3>()
                    {
                        test_grav_line.Transform.GetWorldPosition(),
                        test_grav_line.Transform.GetWorldPosition() + (rayDirection[it]),
                    };
                }

                if (ballClass == BallClass.Bunt)
                {
                    break;
                }
            }

            // The ball's position comes only from this straight projection; the rays above do not
            // change it.
            this.CurrentPosition = initialPosition + (initialVelocity * dt);
            this.CurrentAerialPosition = 0;
        }

        /// <summary>
        /// Draws the path of a reflected ray. The marker is recreated at location, but only knuckle
        /// and bunt balls move it there. A raycast follows normal times accumulatedTime. Each
        /// further Wall hit recurses with a new time derived from the hit distance, and any other
        /// hit ends with a short line. The ball's state is not changed.
        /// </summary>
        void Reflect(
            Vector3 velocity,
            Vector3 normal,
            Vector3 location,
            float accumulatedTime,
            BallClass ballClass)
        {
            this.debugObject?.Destroy();
            this.debugObject = new GameObject("test_grav_debug_reflect");
            if (ballClass == BallClass.Knuckle ||
                ballClass == BallClass.Bunt)
            {
                this.debugObject.Transform.LocalPosition = location;
                this.debugObject.Transform.LocalScale *= (accumulatedTime * (1.005f / 3.0f));

                this.debugObject.RenderComponent.Material.Color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
            }

            RaycastResult rayCastResult = this.OverridenPhysicsComponent
                .MatchRaycast(this.debugObject.Transform.GetWorldPosition(), normal * accumulatedTime, 10.0f);

            if (ballClass == BallClass.Knuckle ||
                ballClass == BallClass.Bunt)
            {
                GameObject test_grav_line_reflect = new GameObject("test_grav_line_reflect");
                test_grav_line_reflect.Transform.LocalPosition = Vector3.Zero;
                test_grav_line_reflect.Transform.Parent = this.debugObject.Transform;
            }

            if (!rayCastResult.IsNull)
            {
                Vector3 parent = this.debugObject.Transform.GetWorldPosition();

                if (ballClass == BallClass.Knuckle ||
                    ballClass == BallClass.Bunt)
                {
                    this.debugObject.RenderComponent.Material.Color = new Color(1.0f, 0.92f, 0.016f, 1.0f);
                }

                if (rayCastResult.ObjectHit.Name.Equals("Wall"))
                {
                    Vector3 reflectVelocity = this.OverridenPhysicsComponent.MatchReflect(normal, rayCastResult.HitNormal);
                    if (ballClass == BallClass.Knuckle ||
                        ballClass == BallClass.Bunt)
                    {
                        this.debugObject.RenderComponent.Material.Color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
                    }

                    Quaternion lengthNormalized = Quaternion.Normalize(
                        Quaternion.FromToRotation(Vector3.Forward, rayCastResult.HitLocation - this.debugObject.Transform.GetWorldPosition()));
                    // Time is the hit distance scaled by a fixed factor and by the dot product of
                    // the identity with the rotation toward the hit.
                    float time = 3.9880952f * rayCastResult.Distance * Quaternion.Dot(Quaternion.Identity, lengthNormalized);
                    float scale = 0.0174603182f * time;
                    this.debugObject.Transform.LocalScale *= scale;

                    this.Reflect(
                        normal,
                        reflectVelocity,
                        this.debugObject.Transform.GetWorldPosition(),
                        time,
                        ballClass);
                    this.debugObject.Transform.LocalScale /= scale;
                }
                else
                {
                    if (ballClass == BallClass.Knuckle ||
                        ballClass == BallClass.Bunt)
                    {
                        this.debugObject.RenderComponent.Material.Color = new Color(1.0f, 0.0f, 1.0f, 1.0f);
                    }
                    Vector3 reflectLength = this.OverridenPhysicsComponent.MatchReflect(normal, rayCastResult.HitNormal);
                    // The non-wall branch draws a line from the hit point to a spot 0.005 of the
                    // reflected vector beyond the marker.
                    reflectLength *= 0.005f;

                    Vector3 localPosition = this.debugObject.Transform.GetWorldPosition() + reflectLength;
                    GameObject test_grav_line02 = new GameObject("test_grav_line2");

                    test_grav_line02.Transform.LocalPosition = rayCastResult.HitLocation;
                    if (ballClass == BallClass.Knuckle ||
                        ballClass == BallClass.Bunt)
                    {
                        test_grav_line02.Transform.Parent = this.debugObject.Transform;
                    }

                    test_grav_line02.AddComponent<LineRendererComponent>().Points = new List<Vector3>
                    {
                        test_grav_line02.Transform.GetWorldPosition(),
                        localPosition
                    };
                }

                if (ballClass == BallClass.Knuckle ||
                    !rayCastResult.ObjectHit.Name.Equals("Wall") ||
                    !this.m_isPartOfMoment)
                {
                    this.debugObject.AddComponent<LineRendererComponent>().Points = new List<Vector3>
                    {
                        parent,
                        rayCastResult.HitLocation,
                    };
                }
                else
                {
                    GameObject test_grav_line3 = new GameObject("test_grav_line3");

                    Quaternion lengthNormalized = Quaternion.Normalize(
                        Quaternion.FromToRotation(Vector3.Forward, rayCastResult.HitLocation - this.debugObject.Transform.GetWorldPosition()));
                    float time2 = 3.9880952f * rayCastResult.Distance * Quaternion.Dot(Quaternion.Identity, lengthNormalized);
                    float scale2 = 0.0174603182f * time2;
                    this.debugObject.Transform.LocalScale *= scale2;
                    this.debugObject.Transform.LocalPosition = rayCastResult.HitLocation;

                    test_grav_line3.Transform.Parent = this.debugObject.Transform;

                    this.debugObject.AddComponent<LineRendererComponent>().Points = new List<Vector3>
                    {
                        rayCastResult.HitLocation,
                        rayCastResult.HitLocation - (rayCastResult.HitNormal * 10.0f),
                    };
                }
            }
        }
    }
}
