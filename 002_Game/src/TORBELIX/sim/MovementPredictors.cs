using Ixtarex.Engine;
using Game;
using System.Collections.Generic;
using System.Linq;

namespace TORBELIX.sim
{
    /// <summary>
    /// Interpolator motion on a floating point number, which represents a position
    /// or a bone rotation around one axis.
    /// </summary>
    public sealed class ValueWrapperFloat : IValueWrapper<float>
    {
        /// <summary>
        /// Interpolate a float at a given speed.
        /// This is used by predictors to compute their driving value
        /// (i.e.: a scalar in LerpPredictor or an angle in BallisticPredictor)
        /// </summary>
        public float InterpolateBetween(float initial, float final, float percentComplete)
        {
            return initial + ((final - initial) * percentComplete);
        }

        /// <summary>
        /// Compute the time needed to interpolate between initial and final value at a given speed.
        /// This is used by layers to know how far they need to push the predictor time
        /// before switching to Update mode.
        /// </summary>
        public float TimeForTransition(float initial, float final, float speed)
        {
            // A near-zero speed gives a zero duration, which predictors treat as an instant jump
            // to the end value instead of dividing by zero.
            if (GameMath.Abs(speed) > 1e-6f)
            {
                // The result is the absolute duration, so a move toward a smaller value is
                // interpolated like any other.
                return GameMath.Abs((final - initial) / speed);
            }
            else
            {
                return 0.0f;
            }
        }
    }

    /// <summary>
    /// Interpolator motion on a Vector3, which represents a position.
    /// </summary>
    public sealed class ValueWrapperVector3 : IValueWrapper<Vector3>
    {
        /// <summary>
        /// Interpolate a Vector3 at a given speed.
        /// This is used by predictors to compute their driving value
        /// (i.e.: a scalar in LerpPredictor or an angle in BallisticPredictor)
        /// </summary>
        public Vector3 InterpolateBetween(Vector3 initial, Vector3 final, float percentComplete)
        {
            return initial + ((final - initial) * percentComplete);
        }

        /// <summary>
        /// Compute the time needed to interpolate between initial and final value at a given speed.
        /// This is used by layers to know how far they need to push the predictor time
        /// before switching to Update mode.
        /// </summary>
        public float TimeForTransition(Vector3 initial, Vector3 final, float speed)
        {
            if (GameMath.Abs(speed) > 1e-6f)
            {
                // Straight-line distance over speed. For example, a 6-unit move at speed 3 takes 2
                // seconds.
                return (final - initial).Length / speed;
            }
            else
            {
                return 0.0f;
            }
        }
    }

    /// <summary>
    /// Interpolator motion on a quaternion, which represents a rotation.
    /// </summary>
    public sealed class ValueWrapperQuaternion : IValueWrapper<Quaternion>
    {
        /// <summary>
        /// Interpolate a quaternion at a given speed.
        /// This is used by predictors to compute their driving value
        /// </summary>
        public Quaternion InterpolateBetween(Quaternion initial, Quaternion final, float percentComplete)
        {
            return Quaternion.Slerp(initial, final, percentComplete);
        }

        /// <summary>
        /// Compute the time needed to interpolate between initial and final value at a given speed.
        /// This is used by layers to know how far they need to push the predictor time
        /// before switching to Update mode.
        /// </summary>
        public float TimeForTransition(Quaternion initial, Quaternion final, float speed)
        {
            if (GameMath.Abs(speed) > 1e-6f)
            {
                // Speed is in radians per second here. For example, a 90° turn (about 1.571 rad)
                // at 3.14 rad/s takes about 0.5 s.
                return Quaternion.AngleBetween(initial, final).Radians / speed;
            }
            else
            {
                return 0.0f;
            }
        }
    }


    /// <summary>
    /// Interpolator motion on a Color.
    /// </summary>
    public sealed class ValueWrapperColor : IValueWrapper<Color>
    {
        /// <summary>
        /// Interpolate a color at a given speed.
        /// This is used by predictors to compute their driving value
        /// (i.e.: a scalar in LerpPredictor or an angle in BallisticPredictor)
        /// </summary>
        public Color InterpolateBetween(Color initial, Color final, float percentComplete)
        {
            return Color.Mix(initial, final, percentComplete);
        }

        /// <summary>
        /// Compute the time needed to interpolate between initial and final value at a given speed.
        /// This is used by layers to know how far they need to push the predictor time
        /// before switching to Update mode.
        /// </summary>
        public float TimeForTransition(Color initial, Color final, float speed)
        {
            // For colours the speed argument is returned unchanged as the duration, so callers
            // pass a time rather than a rate.
            return speed;
        }
    }





    /// <summary>
    /// Predictor that does not do any prediction; it just applies a single authoritative motion
    /// and then remains at the final state forever.
    /// </summary>
    public sealed class PredictorNone<TValue, TValueWrapper> : IPredictor<TValue, TValueWrapper>
        where TValueWrapper : IValueWrapper<TValue>, new()
    {
        private TValue endValue;

        /// <summary>
        /// Begin a new transition. May be called multiple times. The predictor is expected to perform any
        /// annealing to smoothly transition between its current predicted value and the
        /// value described by its parameters.
        /// </summary>
        /// <param name="initial">The initial value which defines the new transition</param>
        /// <param name="end">The end value, which defines where this transition is heading towards</param>
        /// <param name="speed">
        /// The speed at which to transition between the predicted value and the value described by this new
        /// transition. The meaning here is dependent on the predictor. As such, it is expected that the speed
        /// can be determined by the predictor itself from initial to final.
        /// </param>
        public void BeginTransition(TValue initial, TValue end, float speed)
        {
            this.endValue = end;
        }

        /// <summary>
        /// Retrieve the predicted value.
        /// </summary>
        public TValue GetPredicted()
        {
            // This is the last end value passed to BeginTransition. It is default(TValue) until
            // the first call.
            return this.endValue;
        }

        /// <summary>
        /// Update the predictor by some change in time, 'delta' measured in seconds.
        /// </summary>
        public bool Update(float deltaTime)
        {
            // Always reports completion, since there is nothing to advance.
            return true;
        }
    }

    /// <summary>
    /// Predictor that adapts its own finish time by linear interpolation between a driving value
    /// over time.
    /// </summary>
    public sealed class PredictorLerpSpeed<TValue, TValueWrapper> : IPredictor<TValue, TValueWrapper>
        where TValueWrapper : IValueWrapper<TValue>, new()
    {
        TValue lastAuthorityValue;
        TValue initialValue;

        float totalTransitionTime;
        float timeRemainingToComplete;
        
        /// <summary>
        /// Begin a new transition. May be called multiple times. The predictor is expected to perform any
        /// annealing to smoothly transition between its current predicted value and the
        /// value described by its parameters.
        /// </summary>
        /// <param name="initial">The initial value which defines the new transition</param>
        /// <param name="end">The end value, which defines where this transition is heading towards</param>
        /// <param name="speed">
        /// The speed at which to transition between the predicted value and the value described by this new
        /// transition. The meaning here is dependent on the predictor. As such, it is expected that the speed
        /// can be determined by the predictor itself from initial to final.
        /// </param>
        public void BeginTransition(TValue initial, TValue end, float speed)
        {
            // When no timed transition exists yet, the new transition starts from initial.
            // Otherwise it starts from the current predicted value, not from initial, so a late
            // update does not make the value jump.
            if (this.totalTransitionTime <= 0.0f)
            {
                this.lastAuthorityValue = this.initialValue = initial;
            }

            // GetPredicted must run before lastAuthorityValue changes, because it reads the old
            // transition state.
            this.initialValue = GetPredicted();
            this.lastAuthorityValue = end;

            // The duration is measured from the predicted start. For example, if the value is 2
            // units short of the old target and the new target is 4 units farther on, a 6-unit
            // move at speed 3 takes 2 s.
            totalTransitionTime = new TValueWrapper().TimeForTransition(initialValue, lastAuthorityValue, speed);
            timeRemainingToComplete = totalTransitionTime;
        }

        /// <summary>
        /// Retrieve the predicted value.
        /// </summary>
        public TValue GetPredicted()
        {
            // A zero or negative duration means the transition is instant, and this guard also
            // avoids dividing by zero.
            if (this.totalTransitionTime <= 0.0f)
            {
                return this.lastAuthorityValue;
            }
            else
            {
                // Fraction done. For example, 0.5 s left of 2 s gives 0.75.
                float completed = 1.0f - this.timeRemainingToComplete / this.totalTransitionTime;
                if (completed > 1.0f)
                {
                    return this.lastAuthorityValue;
                }
                else
                {
                    return new TValueWrapper().InterpolateBetween(this.initialValue, this.lastAuthorityValue, completed);
                }
            }
        }

        /// <summary>
        /// Update the predictor by some change in time, 'delta' measured in seconds.
        /// </summary>
        public bool Update(float deltaTime)
        {
            // Clamped so that overshooting a frame does not push completion beyond 1.
            timeRemainingToComplete = GameMath.Max(0.0f, timeRemainingToComplete - deltaTime);
            return GameMath.FPEqual(timeRemainingToComplete, 0);
        }
    }

    /// <summary>
    /// Predictor that snaps the position predicted by an inner predictor to the ground.
    /// </summary>
    public sealed class PredictorGroundedPosition : IPredictor<Vector3, ValueWrapperVector3> {

        IPredictor<Vector3, ValueWrapperVector3> internalPredictor;
        ICollisionHandler collisionProvider;

        public PredictorGroundedPosition(IPredictor<Vector3, ValueWrapperVector3> internalPredictor, ICollisionHandler collisionProvider) {

            if (internalPredictor == null) {
                throw new System.InvalidOperationException("internalPredictor is null");
            }

            this.internalPredictor = internalPredictor;
            this.collisionProvider = collisionProvider;

        }

        public Vector3 GetPredicted() {
            Vector3 grounded;
            // The inner prediction is snapped to the ground using bounds of 500 and -500. The
            // result of SnapCoordToGround is ignored.
            collisionProvider.SnapCoordToGround(internalPredictor.GetPredicted(), out grounded, 500, -500);
            return grounded;
        }

        public void BeginTransition(Vector3 initial, Vector3 end, float speed) => internalPredictor.BeginTransition(initial, end, speed);
        public bool Update(float deltaTime) => internalPredictor.Update(deltaTime);

    }


    /// <summary>
    /// Predictor that adapts according to the rules of gravity. It is used to predict the position of things
    /// once they are thrown or launched when they are subject to gravity.
    /// </summary>
    public abstract class PredictorBallisticTrajectory : IPredictor<Vector3, ValueWrapperVector3> {

        PredictorGroundedPosition internalPredictor;

        float gravity;
        float velY;
        float posY;
        bool done;

        /// <summary>
        /// Chooses one angle from the candidates, which are ordered by ascending radians. The list
        /// may be empty, and First and Last then throw, so callers should check CanBeginTransition
        /// first.
        /// </summary>
        public abstract Angle SelectInclination(IEnumerable<Angle> options);

        public PredictorBallisticTrajectory(IPredictor<Vector3, ValueWrapperVector3> internalPredictor, ICollisionHandler collisionProvider, float gravity) {

            if (internalPredictor == null) {
                throw new System.InvalidOperationException("internalPredictor is null");
            }

            this.internalPredictor = new PredictorGroundedPosition(internalPredictor, collisionProvider);
            this.gravity = gravity;

        }

        public Vector3 GetPredicted() {
            Vector3 predicted = internalPredictor.GetPredicted();
            if (!done) {
                // While airborne, the height is taken from the ballistic integration. Once the
                // inner predictor finishes, the grounded height is used instead.
                predicted.Y = posY;
            }
            return predicted;
        }

        public void BeginTransition(Vector3 initial, Vector3 end, float speed) {

            Angle selected = SelectInclination(GetPotentialInclinations(end - initial, speed));
            // The horizontal part of the launch speed drives the grounded predictor, while the
            // vertical part seeds velY.
            float vel = speed * GameMath.Cos(selected);
            velY = speed * GameMath.Sin(selected);
            internalPredictor.BeginTransition(initial, end, vel);
            // The vertical state starts from the grounded start height.
            posY = internalPredictor.GetPredicted().Y;
            done = false;
        }

        public bool CanBeginTransition(Vector3 initial, Vector3 end, float speed) {
            return GetPotentialInclinations(end - initial, speed).Any();
        }

        public bool Update(float deltaTime) {

            // Gravity is integrated with explicit Euler steps only while the horizontal transition
            // is still running.
            if (!internalPredictor.Update(deltaTime)) {
                velY -= gravity * deltaTime;
                posY += velY * deltaTime;
            }
            else {
                done = true;
            }
            return done;
        }

        IEnumerable<Angle> GetPotentialInclinations(Vector3 distance, float speed)
        {

            float distSqrXZ = distance.Sizzle.XZ.LengthSq;
            float squaredSpeed = GameMath.Pow2(speed);
            float v2sq = GameMath.Pow2(squaredSpeed);
            // Discriminant of the launch-angle equation for reaching a point at horizontal
            // distance d and height y. It is v⁴ - g(g·d² + 2·y·v²). Gravity is taken as a positive
            // magnitude here.
            float deltaSq = v2sq - gravity * (gravity * distSqrXZ + 2 * distance.Y * squaredSpeed);

            // the square root of a negative value yields NaN, so avoid these conditions
            if (deltaSq >= 0)
            {
                float delta = GameMath.Sqrt(deltaSq);
                // Zero horizontal distance gives an infinite divisor, and Atan then gives ±90°.
                float divisor = 1 / (gravity * GameMath.Sqrt(distSqrXZ));
                // throw out results that yield NaN
                return (new Angle[] { GameMath.Atan((squaredSpeed + delta) * divisor), GameMath.Atan((squaredSpeed - delta) * divisor) }) 
                    .Where(x => !float.IsNaN(x.Radians))
                    .OrderBy(y => y.Radians);
            }

            return Enumerable.Empty<Angle>();


        }

    }


    /// <summary>
    /// Predictor that distance-adapts project velocity in a curve over time.
    /// </summary>
    public sealed class PredictorBallisticTrajectoryHigh : PredictorBallisticTrajectory
    {
        public PredictorBallisticTrajectoryHigh(IPredictor<Vector3, ValueWrapperVector3> internalPredictor, ICollisionHandler collisionProvider, float gravity) : base(internalPredictor, collisionProvider, gravity) {

        }

        public override Angle SelectInclination(IEnumerable<Angle> options) => options.Last();

    }


    /// <summary>
    /// Predictor that distance-adapts project velocity in a curve over time.
    /// </summary>
    public sealed class PredictorBallisticTrajectoryLow : PredictorBallisticTrajectory
    {
        public PredictorBallisticTrajectoryLow(IPredictor<Vector3, ValueWrapperVector3> internalPredictor, ICollisionHandler collisionProvider, float gravity) : base(internalPredictor, collisionProvider, gravity) {

        }

        public override Angle SelectInclination(IEnumerable<Angle> options) => options.First();  

    }

    /// <summary>
    /// Predictor that distance-adapts project velocity in a curve over time.
    /// </summary>
    public sealed class PredictorBalisticUniversal : IPredictor<Vector3, ValueWrapperVector3>
    {

        public enum FlightMode
        {
            LinearSpeedAdjustedAngle = 0,
            LowAngle = 1,
            HighAngle = 2
        }

        float m_totalTimeInFlight = 0.0f;
        float m_targetTimeOfFlight = 0.0f;
        float m_gravity;

        Vector3 m_startVelocity;
        Vector3 m_startPosition;
        Vector3 m_endPosition;

        bool m_finishAtTarget;
        FlightMode m_flightMode;
        public Time TotalTimeInFlight
        {
            get
            {
                return Time.FromSeconds(m_totalTimeInFlight);
            }
        }

        public static Vector3 CalculateStartVelocityForLinearSpeedAdjusted(float speed, Vector3 start, Vector3 end, float gravity, out float timeOfFlight)
        {
            Vector3 distance = end - start;
            timeOfFlight = distance.Length / speed;
            Vector3 startVelocity = distance.GetNormalized() * speed;
            // Solves y(t) = start.Y + vy·t + ½·g·t² for the landing height, with gravity signed
            // (negative means down). For example, with t = 2, g = -10 and a flat path, vy = 10.
            startVelocity.Y = (-start.Y / timeOfFlight)
                            + ((float)(-(0.5f * gravity * GameMath.Pow2(timeOfFlight))) / timeOfFlight)
                            + (end.Y / timeOfFlight);
            return startVelocity;
        }

        public static Vector3 CalculateStartVeclocityForAngleAdjusted(float speed, Vector3 start, Vector3 end, float gravity, FlightMode flightMode, out float timeOfFlight)
        {
            // XXZ followed by WithY(0) keeps X and Z and zeroes Y.
            Vector3 horizontalDistance = (end - start).Sizzle.XXZ.WithY(0.0f);
            Vector3 startVelocity;

            if (horizontalDistance.IsZero)
            {
                timeOfFlight = 0.0f;
                // A purely vertical or zero move gives zero flight time, and GetPredicted then
                // returns the end position.
                return Vector3.Up;
            }

            Angle inclination = SelectInclination(GetPotentialInclinations(end - start, speed, gravity), flightMode);
            timeOfFlight = horizontalDistance.Length / (speed * GameMath.Cos(inclination));
            startVelocity = horizontalDistance.GetNormalized() * speed * GameMath.Cos(inclination);
            startVelocity.Y = speed * GameMath.Sin(inclination);

            return startVelocity;
        }

        private static Angle SelectInclination(IEnumerable<Angle> options, FlightMode flightMode)
        {
            // Candidates are sorted in ascending order, so First is the flatter arc and Last is
            // the steeper one. HighAngle and LinearSpeedAdjustedAngle both take Last.
            return flightMode == FlightMode.LowAngle ? options.First() : options.Last();
        }

        private static IEnumerable<Angle> GetPotentialInclinations(Vector3 distance, float speed, float gravity)
        {

            float distSqrXZ = distance.Sizzle.XZ.LengthSq;
            float squaredSpeed = GameMath.Pow2(speed);
            float v2sq = GameMath.Pow2(squaredSpeed);
            // Gravity here is signed, with negative meaning down, so it is negated to reuse the
            // formula for a positive magnitude.
            float deltaSq = v2sq - (-gravity) * ((-gravity) * distSqrXZ + 2 * distance.Y * squaredSpeed);

            // the square root of a negative value yields NaN, so avoid these conditions
            if (deltaSq >= 0)
            {
                float delta = (float)GameMath.Sqrt(deltaSq);
                float divisor = 1 / ((-gravity) * GameMath.Sqrt(distSqrXZ));
                // throw out results that yield NaN
                return (new Angle[] { GameMath.Atan((squaredSpeed + delta) * divisor), GameMath.Atan((squaredSpeed - delta) * divisor) })
                    .Where(x => !float.IsNaN(x.Radians))
                    .OrderBy(y => y.Radians);
            }

            return Enumerable.Empty<Angle>();
            
        }

        public PredictorBalisticUniversal(float gravity, FlightMode flightMode = FlightMode.LinearSpeedAdjustedAngle, bool finishAtTarget = false)
        {
            m_gravity = gravity;
            m_finishAtTarget = finishAtTarget;
            m_flightMode = flightMode;
        }

        public bool CanBeginTransition(Vector3 initial, Vector3 end, float speed)
        {
            if (m_flightMode == FlightMode.LinearSpeedAdjustedAngle)
            {
                // The linear mode always finds a velocity, so no feasibility check is needed.
                return true;
            }
            else
            {
                return GetPotentialInclinations(end - initial, speed, m_gravity).Any();
            }
        }

        public void BeginTransition(Vector3 initial, Vector3 end, float speed)
        {
            m_startPosition = initial;
            m_endPosition = end;

            // A zero-length move keeps the previous velocity and flight time. Only the positions
            // are updated.
            if ((end - initial).IsZero)
            {
                return;
            }

            if (m_flightMode == FlightMode.LinearSpeedAdjustedAngle)
            {
                m_startVelocity = CalculateStartVelocityForLinearSpeedAdjusted(speed, initial, end, m_gravity, out m_targetTimeOfFlight);
            }
            else
            {
                m_startVelocity = CalculateStartVeclocityForAngleAdjusted(speed, initial, end, m_gravity, m_flightMode, out m_targetTimeOfFlight);
            }

            m_totalTimeInFlight = 0.0f;
        }

        public Vector3 GetPredicted()
        {
            // Zero flight time means there is no valid trajectory, so the predictor holds at the
            // target.
            if (m_targetTimeOfFlight == 0 || (m_finishAtTarget && m_totalTimeInFlight > m_targetTimeOfFlight))
            {
                return m_endPosition;
            }

            Vector3 predicted = m_startPosition + m_startVelocity * m_totalTimeInFlight;
            // Y is recomputed with the gravity term because the linear line above ignores
            // acceleration.
            predicted.Y = m_startPosition.Y + ((float)(0.5f * m_gravity * GameMath.Pow2(m_totalTimeInFlight))) + m_startVelocity.Y * m_totalTimeInFlight;
            return predicted;
        }

        public bool Update(float deltaTime)
        {
            // Flight time accumulates from the last BeginTransition with a nonzero move.
            m_totalTimeInFlight += deltaTime;

            if (m_finishAtTarget)
            {
                if (m_totalTimeInFlight > m_targetTimeOfFlight)
                {
                    return true;
                }

                return false;
            }

            // Without finishAtTarget, the flight never reports completion and carries on past the
            // target.
            return false;
        }

    }



    /// <summary>
    /// Predictor that does no prediction but just tries to approach the target as fast as it can.
    /// </summary>
	public sealed class PredictorFollowTarget : IPredictor<Vector3, ValueWrapperVector3>
    {

        private ITarget    target;
        private Vector3    heading;
        private float      speed;
        private float      slerpSpeed;
        private Vector3    predictedPosition;

		public PredictorFollowTarget (ITarget target, float directionChangeRate) {
			this.target = target;
            this.slerpSpeed = directionChangeRate;
		}

        public Vector3 GetPredicted()
        {
            return predictedPosition;
        }

        public void BeginTransition(Vector3 initial, Vector3 end, float speed)
        {
            predictedPosition = initial;
            // The end argument is used as the starting heading, not as a destination. It should be
            // a direction vector.
            heading = end;
            this.speed = speed;
        }

        public Vector3 GetDirection() {
            return target.FocalPoint - predictedPosition;
        }

        public bool Update(float deltaTime)
        {
            // Turns the heading toward the target by at most a deltaTime·rate fraction, clamped to
            // 1, each frame.
            heading = Vector3.Slerp(heading, GetDirection().GetNormalized(), GameMath.Clamp01(deltaTime * slerpSpeed));
            predictedPosition += heading * speed * deltaTime;

            // Never finishes, because it keeps following the target.
            return false;
        }
    }
}
