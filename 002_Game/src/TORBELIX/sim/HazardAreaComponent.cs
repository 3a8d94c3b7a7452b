/*
 * Runs a shrinking circular safe zone whose outside area damages players. When the session starts,
 * OnServerGameStarted picks a random end location and ShrinkTo starts two predictors: one lowers
 * the radius and one slides the centre toward that end point. Each frame, UpdateRingSize advances
 * both predictors, which stop at the end radius for a configured pause. It then applies catch-up
 * damage ticks to living players outside the radius once a start delay has passed. Finally it
 * feeds the local player's HUD, warnings and audio variables from the same radius. Distances are
 * measured on the horizontal XZ plane only.
 */
namespace TORBELIX.sim
{
    using Game;
    using Ixtarex.Engine;
    using Ixtarex.Templates;
    using Ixtarex.VSS;
    using SharedComponents.UserInterface;
    using System;
    using System.Linq;
    using UserInterface;
    using RemoteServerClientAttribute = Game.RemoteServerClientAttribute;

    /// <summary>
    /// Hazard area component deals with damaging Player if they are outside the "Ring of Death" aka Hazard area
    /// and shrinking the area at predefined rate
    /// </summary>
    public sealed class HazardAreaComponent : SpatialObject
    {
        /// <summary>
        /// Hazard settings read from the game database in OnStart; every radius, speed, delay and
        /// damage value below comes from here.
        /// </summary>
        private DBGame.GlobalHazardAreaVariable config;
        private GameplaySessionComponent gameplay;
        private GameBridgeComponent bridge;
        private AudioGlobalActorComponent globalAudio;
        private MainBridgeComponent mainBridge;
        /// <summary>
        /// World time of the next damage tick. It is held at the current time during the start
        /// delay, so the first tick lands on the frame the delay ends.
        /// </summary>
        private Time nextDamageTick;
        /// <summary>
        /// Seconds left before damage begins. It is set in OnServerGameStarted and counted down in
        /// UpdateRingSize.
        /// </summary>
        private float delayUntilStart;
        /// <summary>
        /// Seconds left in the pause at the end radius. It only counts down while the state is
        /// Paused and shrinking is enabled.
        /// </summary>
        private float delayUntilEnd;
        private bool hasGameStarted;
        private float currentRadius;
        /// <summary>
        /// Squared radius used by PositionIsInHazardArea. It only changes when a predicted radius
        /// is applied, and until then it keeps its default of zero.
        /// </summary>
        private float currentRadiusSq;
        private FastRandom rng;
        private DBGame.Database db;
        private RingVisual ringVisual;
        private IPredictor<float, ValueWrapperFloat> radiusPredictor;
        private IPredictor<Vector3, ValueWrapperVector3> positionPredictor;
        private DamageSource ringOfDeathDamageSource;
        private string RTPCZoneSizeString;
        private string RTPCDistanceToLimitString;
        /// <summary>
        /// Last values sent to the audio system. They start at zero so that the first differing
        /// value is pushed.
        /// </summary>
        private float RTPCZoneSize;
        private float RTPCDistanceToLimit;
        /// <summary>
        /// Which size notification is next. It moves forward one stage each time a threshold in
        /// CheckRingSize is crossed.
        /// </summary>
        private RingSizeCheck ringSizeCheck;
        /// <summary>
        /// Point the centre travels toward. It is shown on the HUD as the end zone.
        /// </summary>
        private Vector3 endPos;

        /// <summary>
        /// Prevent shrinking on designer controlled bool.  e.g. use this for a "staging pause"
        /// </summary>
        public bool ShrinkEnabled
        {
            // The setter writes the flag locally and also sends it through SignalShrinkEnabled, so
            // both ends agree on it.
            get => this.shrinkEnabled;
            set
            {
                this.shrinkEnabled = value;
                this.SignalShrinkEnabled(value);
            }
        }

        /// <summary>
        /// Has the start delay of the hazard damage ring elapsed?
        /// </summary>
        [TemplateIgnore(true)]
        public bool IsHazzardActivated
        {
            get
            {
                // delayUntilStart is zero until the server start handler sets it, so this reads
                // true before the session starts as well as after the delay.
                if (this.delayUntilStart > 0)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Flag to allow enabling debug visuals for this component
        /// </summary>
        public bool DoVis { get; set; } = false;

        /// <summary>
        /// Number of triangles for the visual shape.  More means better accuracy and more cost
        /// </summary>
        public int VisNumTris { get; set; } = 10;

        /// <summary>
        /// The height of the visual cylinder shape
        /// </summary>
        public float VisCylinderHeight { get; set; } = 80f;

        /// <summary>
        /// Colour of the visual shape
        /// </summary>
        public Ixtarex.Engine.Color VisColour { get; set; } = Ixtarex.Engine.Color.Red;

        /// <summary>
        /// Gets HazardAreaComponent from world
        /// </summary>
        /// <param name="world">world</param>
        /// <returns>HazardAreaComponent</returns>
        public static HazardAreaComponent GetHazardAreaComponent(World world) => world.Root.AllComponents.FirstOrDefault(x => x is HazardAreaComponent) as HazardAreaComponent;

        /// <summary>
        /// Backing flag for ShrinkEnabled
        /// </summary>
        private bool shrinkEnabled = true;

        /// <summary>
        /// current state of the HazardAreaComponent
        /// </summary>
        private State currentState = State.Shrinking;

        /// <summary>
        /// The random generator is used both for choosing the end location and for random zone
        /// points.
        /// </summary>
        public HazardAreaComponent()
        {
            this.rng = new Ixtarex.Engine.FastRandom();
        }

        /// <summary>
        /// gets current radius
        /// </summary>
        /// <returns>float current radius</returns>
        public float GetCurrentRadius() => this.currentRadius;

        /// <summary>
        /// The gameplay session may be missing. In that case none of the start handlers are
        /// subscribed, and the ring never begins shrinking or damaging.
        /// </summary>
        public override void OnStart()
        {
            this.db = DatabaseGameExtensions.GetDatabaseGame(this.World);
            this.config = this.db.m_globalHazardAreaVariables;

            this.bridge = BridgeComponent.GetBridge<GameBridgeComponent>(this.World);
            this.globalAudio = this.World.GetGlobalComponent<AudioGlobalActorComponent>();

            this.gameplay = this.World.EnumerateActiveComponents<GameplaySessionComponent>().FirstOrDefault();
            if (this.gameplay != null)
            {
                this.gameplay.OnSessionStarted += this.OnServerGameStarted;
                this.gameplay.OnClientGameplayStarted += this.OnClientGameStarted;
                this.gameplay.OnSessionFinished += this.OnClientGameEnded;
            }

            // The object's scale stands for the ring radius, so the starting scale is set to the
            // start radius before any predictor runs.
            this.GameObject.LocalScale = new Ixtarex.Engine.Vector3(this.config.m_startRadius, this.config.m_startRadius, this.config.m_startRadius);

            // Notifications start at the first stage, and the end pause is loaded with its full
            // configured length.
            this.ringSizeCheck = RingSizeCheck.Ring50Percent;
            this.currentRadius = this.config.m_startRadius;
            this.delayUntilEnd = this.config.m_pauseTime;
            this.RTPCZoneSizeString = AudioTypes.States.ZoneSizePercent.ToString();
            this.RTPCDistanceToLimitString = AudioTypes.States.DistanceToLimitPercent.ToString();
            this.RTPCZoneSize = 0f;
            this.RTPCDistanceToLimit = 0f;
            this.mainBridge = BridgeComponent.GetBridge<MainBridgeComponent>(this);
        }

        /// <summary>
        /// Removes exactly the three handlers added in OnStart, so a stopped component no longer
        /// reacts to session events.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();

            if (this.gameplay != null)
            {
                this.gameplay.OnSessionStarted -= this.OnServerGameStarted;
                this.gameplay.OnClientGameplayStarted -= this.OnClientGameStarted;
                this.gameplay.OnSessionFinished -= this.OnClientGameEnded;
            }
        }

        /// <summary>
        /// Every per-frame step of the ring runs through UpdateRingSize, using this frame's delta
        /// in seconds and the world's total time.
        /// </summary>
        public override void OnUpdate() => this.UpdateRingSize(this.World.DeltaTime.Seconds, this.World.TotalTime);

        public override void OnConstantUpdate()
        {
        }

        /// <summary>
        /// Gets distant to edge as a fraction. Beware: returns 100% even when the position is inside the hazard area
        /// </summary>
        /// <param name="position">position to test from</param>
        /// <returns>distance to limit in range 0-100</returns>
        public float GetDistanceToLimitPercentage(Vector3 position)
        {
            // Horizontal distance from the ring centre, ignoring height.
            var distance = (position - this.WorldPosition).Sizzle.XZ.Length;

            // Any point within the final end radius reports the maximum value, whatever the
            // current radius is.
            if (distance < this.config.m_endRadius)
            {
                return 100f;
            }

            // Fraction of the current radius still left before the edge. With radius 200 and
            // distance 150 this gives 25; with distance 250, outside the ring, it gives -25.
            return ((this.currentRadius - distance) / this.currentRadius) * 100f;
        }

        /// <summary>
        /// Gets distance to edge of hazard area as a percentage, with respect to the starting zone
        /// </summary>
        /// <returns>float representing the hazard area as a percentage over duration,
        /// where 100 is the entire playable area, and zero is the final, smallest area</returns>
        public float GetZoneSizePercentage() => ((this.currentRadius - this.config.m_endRadius) / (this.config.m_startRadius - this.config.m_endRadius)) * 100f;

        /// <summary>
        /// Gets distance to edge of hazard area as a fraction, with respect to the starting zone
        /// </summary>
        /// <returns>float representing the hazard area as a fraction over duration,
        /// where 1.0 is the entire playable area, and zero is the final, smallest area</returns>
        public float GetZoneSizeRatio() => (this.currentRadius - this.config.m_endRadius) / (this.config.m_startRadius - this.config.m_endRadius);

        /// <summary>
        /// Gets a flag able to check if it's inside the hazard area
        /// </summary>
        /// <param name="position">position</param>
        /// <returns>flag; true means inside hazard area</returns>
        public bool PositionIsInHazardArea(Vector3 position)
        {
            // Squared distances avoid a square root. A result of true means the point lies beyond
            // the current radius, which is where damage is applied.
            var sqDist = (this.WorldPosition - position).Sizzle.XZ.LengthSq;
            return sqDist > this.currentRadiusSq;
        }

        /// <summary>
        /// Finds closest point on hazard edge - intended for dropping flares inside hazard area
        /// </summary>
        /// <param name="position">position to fing closest edge of</param>
        /// <returns>position on edge</returns>
        public Vector3 GetClosestPointOnEdge(Vector3 position)
        {
            var centerPosition = this.WorldPosition;
            // The 2D vector's Y holds the world Z offset, which is why it is added back to the
            // centre's Z below.
            var vec = (position - centerPosition).Sizzle.XZ;
            // Stretches the offset out to the current radius, keeping the given position's height.
            vec.SetLength(this.currentRadius);
            return new Vector3(vec.X + centerPosition.X, position.Y, vec.Y + centerPosition.Z);
        }

        /// <summary>
        /// Finds distance to edge, than returns self-defined value based on internal-shrinking radius.
        /// </summary>
        /// <param name="position">position to fing closest edge of</param>
        /// <returns>distance to closest edge</returns>
        public float GetDistanceFromEdgeOfHazardArea(Vector3 position) => (position - this.WorldPosition).Sizzle.XZ.Length - this.currentRadius;

        /// <summary>
        /// Gets point at random position inside the hazard area
        /// </summary>
        /// <param name="edgePadding">padding amount from the edge</param>
        /// <returns>position point</returns>
        public Vector3 GetRandomPositionInZone(float edgePadding)
        {
            // The direction has no Y component, so the point lies in the centre's horizontal plane.
            // The zero-direction case forces Y to 0.
            var direction = new Vector3(this.rng.NextFloat() - 0.5f, 0f, this.rng.NextFloat() - 0.5f);
            // A zero direction cannot be normalized, so the centre is returned instead.
            if (direction.IsZero)
            {
                return this.WorldPosition.WithY(0);
            }

            direction.Normalize();
            // The normalized direction is scaled by a fixed length. The point therefore always
            // sits exactly currentRadius minus edgePadding from the centre, on that circle rather
            // than anywhere in the disc.
            return this.WorldPosition + (direction * (this.currentRadius - edgePadding));
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            // One shared damage source tags all ring damage with the RingOfDeath cause.
            this.ringOfDeathDamageSource = new DamageSource()
            {
                SpecialDamageCause = DamageSource.SpecialDamageCauses.RingOfDeath,
            };
        }

        /// <summary>
        /// At session end the whole game object is disabled, which stops its updates.
        /// </summary>
        private void OnClientGameEnded() => this.GameObject.Enabled = false;

        private void UpdateRingSize(float deltaTime, Time totalTime)
        {
            // The flag is copied locally so the pause logic can suppress movement for this frame
            // without changing the designer setting.
            bool shrinkThisFrame = this.ShrinkEnabled;

            // The pause only counts down while shrinking is enabled. When it runs out, the state
            // becomes Finishing and movement resumes on this same frame.
            if (shrinkThisFrame && this.currentState == State.Paused)
            {
                this.delayUntilEnd -= deltaTime;
                if (this.delayUntilEnd <= 0)
                {
                    this.currentState = State.Finishing;
                }
                else
                {
                    shrinkThisFrame = false;
                }
            }

            if (shrinkThisFrame && this.radiusPredictor != null)
            {
                // A false result is treated as the transition still running, so the predicted
                // radius is applied to the radius, its square, the object scale and the
                // notification check.
                if (!this.radiusPredictor.Update(deltaTime))
                {
                    this.currentRadius = this.radiusPredictor.GetPredicted();
                    this.currentRadiusSq = this.currentRadius * this.currentRadius;
                    this.GameObject.LocalScale = new Ixtarex.Engine.Vector3(this.currentRadius, this.currentRadius, this.currentRadius);
                    // The check receives the distance still left above the end radius and compares
                    // it against the start radius.
                    this.CheckRingSize(this.currentRadius - this.config.m_endRadius, this.config.m_startRadius);

                    // The first time the radius reaches the end radius, shrinking pauses for the
                    // configured pause time.
                    if (this.currentState == State.Shrinking && this.currentRadius <= this.config.m_endRadius)
                    {
                        this.currentState = State.Paused;
                    }
                }
                else
                {
                    // A true result is treated as the transition being over: the predictor is
                    // dropped, so later frames skip this block.
                    this.radiusPredictor = null;
                    this.currentState = State.Finished;
                }
            }

            // The centre's movement is subject to the same enable flag and pause as the radius, so
            // both stay in step.
            if (shrinkThisFrame && this.positionPredictor != null)
            {
                if (!this.positionPredictor.Update(deltaTime))
                {
                    this.SetWorldPosition(this.positionPredictor.GetPredicted());
                }
                else
                {
                    this.positionPredictor = null;
                }
            }

            if (this.hasGameStarted)
            {
                // During the start delay, the tick time is pinned to now. When the delay runs out
                // the start message is sent once, and the rest of the frame is skipped, including
                // HUD and audio updates.
                if (this.delayUntilStart > 0)
                {
                    this.delayUntilStart -= deltaTime;
                    this.nextDamageTick = totalTime;

                    if (this.delayUntilStart <= 0)
                    {
                        this.SignalRODStart();
                    }

                    return;
                }

                int numDamageTicks = 0;
                // Counts every tick interval that has passed, so slow frames still deal the right
                // amount of damage. Example: with the tick at 10.0, total time 11.2 and a rate of
                // 0.5, ticks fire at 10.0, 10.5 and 11.0, giving 3. The loop needs a positive tick
                // rate to advance.
                while (this.nextDamageTick <= totalTime)
                {
                    this.nextDamageTick += Time.FromSeconds(this.config.m_damageTickRateSeconds);
                    ++numDamageTicks;
                }

                if (numDamageTicks > 0)
                {
                    // Only living players beyond the current radius are hit, and each one takes
                    // one damage application per counted tick.
                    var players = this.World.EnumerateActiveComponents<Player>().Where(x => x.IsAlive && this.PositionIsInHazardArea(x.GameObject.WorldPosition));
                    foreach (var player in players)
                    {
                        for (var i = 0; i < numDamageTicks; ++i)
                        {
                            EffectManagerComponent effectManager = player.GetComponent<EffectManagerComponent>();
                            EffectManagerComponent.ApplyDamage(effectManager, player, this.config.m_damagePerTick, this.config.m_interruptLevel, this.ringOfDeathDamageSource);
                        }
                    }
                }
            }

            var pos = this.WorldPosition;
            if (this.hasGameStarted)
            {
                // Keeps the ring visual matched to the current radius. It relies on
                // OnClientGameStarted having created the ring visual.
                this.ringVisual.EndRadius = this.currentRadius;
            }

            if (this.DoVis)
            {
                // The debug cylinder is drawn as VisNumTris quads around the Up axis. For example,
                // 10 gives slices of 2π/10 radians, or 36 degrees.
                var sliceAngle = 6.2831855f / this.VisNumTris;
                var sliceQuat = Ixtarex.Engine.Quaternion.FromAngleAxis(Ixtarex.Engine.Angle.FromRadians(sliceAngle), Ixtarex.Engine.Vector3.Up);
                var v1 = Ixtarex.Engine.Vector3.Front * this.currentRadius;      // edge
                var v2 = Ixtarex.Engine.Vector3.Up * this.VisCylinderHeight;     //  top
                Vector3 v1pv2 = v1 + v2;
                // The edge point is moved down by the height, so the drawn wall spans from minus
                // to plus VisCylinderHeight, twice that height in total.
                v1 -= v2;                                                   // bottom of cylinder
                for (int i = 0; i < this.VisNumTris; ++i)
                {
                    var nv1 = sliceQuat * v1;
                    // nv1 is a bottom point, so twice the height vector is added to reach the
                    // matching top point.
                    var nv1pv2 = nv1 + v2 * 2;
                    DrawDebug.DrawPoly(pos + v1, pos + v1pv2, pos + nv1pv2, pos + nv1, this.VisColour);

                    v1 = nv1;
                    v1pv2 = nv1pv2;
                }
            }

            if (this.gameplay.LocalPlayer != null && this.hasGameStarted)
            {
                var localPlayer = this.gameplay.LocalPlayer as Player;
                if (localPlayer != null)
                {
                    // While the local player is outside the radius, the warning message is queued
                    // on every frame and the safe-zone flag is cleared.
                    if (this.PositionIsInHazardArea(this.gameplay.LocalPlayer.WorldPosition))
                    {
                        var id = new DBGame.Notification.ID();
                        this.db.Find(DBGame.NotificationType.Warning, out id);
                        var messageData = new UserInterface.BridgeTypes.MessageData()
                        {
                            Config = this.db.Get(id),
                        };

                        this.bridge?.AddCallToActionMessage(messageData);

                        localPlayer.LocalPlayerInSafeZone = false;
                    }
                    else
                    {
                        localPlayer.LocalPlayerInSafeZone = true;
                    }
                }

                float newRTPCZoneSize = this.GetZoneSizePercentage();
                // Audio variables are only sent when the value has changed since the last frame.
                if (this.RTPCZoneSize != newRTPCZoneSize)
                {
                    this.RTPCZoneSize = newRTPCZoneSize;
                    this.globalAudio?.SetVariable(this.RTPCZoneSizeString, this.RTPCZoneSize);
                }

                float newRTPCDistanceToLimit = this.GetDistanceToLimitPercentage(this.gameplay.LocalPlayer.WorldPosition);
                if (this.RTPCDistanceToLimit != newRTPCDistanceToLimit)
                {
                    this.RTPCDistanceToLimit = newRTPCDistanceToLimit;
                    this.globalAudio?.SetVariable(this.RTPCDistanceToLimitString, newRTPCDistanceToLimit);
                }

                this.gameplay.LocalPlayer.GameObject.WorldRotation.ToYawPitch(out Angle yaw, out _);
                // The player's yaw is shifted by 90 degrees before being sent to the HUD alongside
                // their horizontal position.
                this.bridge?.SetPlayer(this.gameplay.LocalPlayer.GameObject.WorldPosition.Sizzle.XZ, yaw + Angle.FromDegrees(90));
                this.bridge?.SetEndZone(this.endPos.Sizzle.XZ, this.config.m_endRadius);
                // The object's X scale equals the current radius, since the radius update writes
                // it to all three axes.
                this.bridge?.SetSafeZone(this.WorldPosition.Sizzle.XZ, this.GameObject.LocalScale.X);
            }
        }

        private void UpdateRingVisuals()
        {
        }

        /// <summary>
        /// Example timing: start radius 1000, end radius 100 and closing speed 10 give a duration
        /// of 90 seconds to reach the end radius.
        /// </summary>
        private void ShrinkTo(HazardEndLocationComponent endPoint)
        {
            // With no end location, the ring ends on its own current position.
            this.endPos = endPoint != null ? endPoint.GameObject.WorldPosition : this.GameObject.WorldPosition;
            if (this.radiusPredictor == null)
            {
                this.radiusPredictor = new PredictorLerpSpeed<float, ValueWrapperFloat>();
            }

            // The radius moves from the start radius toward the final radius. Its speed is passed
            // as a negative value because the radius is decreasing.
            this.radiusPredictor.BeginTransition(this.config.m_startRadius, this.config.m_finalRadius, -this.config.m_closingSpeed);
            // Reads the transition's first value so the duration below is measured from the radius
            // the shrink actually starts at.
            this.currentRadius = this.radiusPredictor.GetPredicted();

            float duration = (this.currentRadius - this.config.m_endRadius) / this.config.m_closingSpeed;
            float speed = (this.GameObject.WorldPosition - this.endPos).Length / duration;

            if (this.positionPredictor == null)
            {
                this.positionPredictor = new PredictorLerpSpeed<Ixtarex.Engine.Vector3, ValueWrapperVector3>();
            }

            // The centre's path starts at the map bounds' centre, not at the object's current
            // position.
            var bounds = this.World.GetGlobalComponent<global::Game.Components.Sim.LevelMetadata>().MapBounds;
            var hazardEndPos = bounds.Center;
            // The speed is chosen so the centre reaches the end point just as the radius reaches
            // the end radius. A distance of 450 over 90 seconds gives 5 units per second.
            speed = (hazardEndPos - this.endPos).Length / duration;
            this.positionPredictor.BeginTransition(hazardEndPos, this.endPos, speed);

        }

        private void OnServerGameStarted()
        {
            // The guard on both predictors means the server start only sets up the shrink once.
            if (this.radiusPredictor == null && this.positionPredictor == null)
            {
                var ringEnds = this.World.EnumerateActiveComponents<HazardEndLocationComponent>();
                var count = ringEnds.Count();

                if (ringEnds.Any())
                {
                    var randomValue = this.rng.Next();
                    // The random value is reduced modulo the number of end locations. For example,
                    // 17 with 3 locations gives index 2. The index is stored on the gameplay
                    // session.
                    this.gameplay.hazardRingEndIndex = randomValue % count;
                    var end = ringEnds.ElementAt(this.gameplay.hazardRingEndIndex);
                    this.ShrinkTo(end);
                }
                else
                {
                    this.ShrinkTo(null);
                }

                // Damage timing starts from now, and the start delay is loaded before the frame
                // update begins checking hasGameStarted.
                this.nextDamageTick = this.World.TotalTime;
                this.delayUntilStart = this.config.m_startDelaySeconds;
                this.hasGameStarted = true;
            }
        }

        /// <summary>
        /// Reuses an existing ring visual or adds one. Its colour comes from the database colour
        /// plus the configured transparency as alpha.
        /// </summary>
        private void OnClientGameStarted()
        {
            this.hasGameStarted = true;
            var vectorColour = global::Game.Utils.DatabaseUtils.ToVector(this.db.Get(this.config.m_colour));
            this.ringVisual = this.GameObject.GetComponent<RingVisual>() ?? this.GameObject.AddComponent<RingVisual>();
            this.ringVisual.EndRadius = this.currentRadius;
            this.ringVisual.EndColor = new Ixtarex.Engine.Vector4(vectorColour, this.config.m_colourTransparency);
        }

        private void SignalRODStart()
        {
            var id = new DBGame.Notification.ID();
            // Posts the message that the ring has started moving. It is reached once, on the frame
            // the start delay crosses zero.
            this.db.Find(DBGame.NotificationType.RingStartMovingClient, out id);
            var notification = this.db.Get(id);
            var messageData = new UserInterface.BridgeTypes.MessageData()
            {
                Config = notification,
            };

            this.bridge?.AddCallToActionMessage(messageData);
        }

        [RemoteServerClient]
        private void SignalShrinkEnabled(bool enabled)
        {
            // On the end that receives the call, the backing field is written directly rather than
            // through ShrinkEnabled, so the value is not sent back again.
            if (this.RemoteCall(true).InvokeAndIsRemoteEnd(enabled))
            {
                this.shrinkEnabled = enabled;
            }
        }

        private void CheckRingSize(float current, float startRadius)
        {
            // Each stage only matches when its ratio threshold is met, posts its message and then
            // moves to the next stage. At most one message is sent per call, and RingFinishedCheck
            // matches nothing. Example: start 1000, end 100 and radius 600 give a ratio of 500 /
            // 1000 = 0.5, which triggers the first message.
            switch (this.ringSizeCheck)
            {
                case RingSizeCheck.Ring50Percent when (current / startRadius) <= 0.5f:
                    var id1 = new DBGame.Notification.ID();
                    this.db.Find(DBGame.NotificationType.HazardAreaIntroMessage1, out id1);
                    var notifiaction1 = this.db.Get(id1);
                    var messageData1 = new UserInterface.BridgeTypes.MessageData()
                    {
                        Config = notifiaction1,
                    };

                    this.bridge?.AddCallToActionMessage(messageData1);
                    this.ringSizeCheck = RingSizeCheck.Ring75Percent;

                    break;

                case RingSizeCheck.Ring75Percent when (current / startRadius) <= 0.25f:
                    var id2 = new DBGame.Notification.ID();
                    this.db.Find(DBGame.NotificationType.HazardAreaIntroMessage2, out id2);
                    var notifiaction2 = this.db.Get(id2);
                    var messageData2 = new UserInterface.BridgeTypes.MessageData()
                    {
                        Config = notifiaction2,
                    };

                    this.bridge?.AddCallToActionMessage(messageData2);
                    this.ringSizeCheck = RingSizeCheck.Ring90Percent;

                    break;

                case RingSizeCheck.Ring90Percent when (current / startRadius) <= 0.1f:
                    var id3 = new DBGame.Notification.ID();
                    this.db.Find(DBGame.NotificationType.HazardAreaIntroMessage3, out id3);
                    var notifiaction3 = this.db.Get(id3);
                    var messageData3 = new UserInterface.BridgeTypes.MessageData()
                    {
                        Config = notifiaction3,
                    };

                    this.bridge?.AddCallToActionMessage(messageData3);
                    this.ringSizeCheck = RingSizeCheck.RingFinishedCheck;

                    break;
            }
        }

        /// <summary>
        /// Order during a round: Shrinking until the end radius, then Paused for the pause time,
        /// then Finishing while shrinking continues, then Finished once the radius transition
        /// completes.
        /// </summary>
        private enum State
        {
            Shrinking = 0,
            Paused = 1,
            Finishing = 2,
            Finished = 3,
        }

        /// <summary>
        /// Stages of the size notifications, advanced in order by CheckRingSize.
        /// </summary>
        private enum RingSizeCheck
        {
            Ring50Percent = 0,
            Ring75Percent = 1,
            Ring90Percent = 2,
            RingFinishedCheck = 3,
        }
    }
}
