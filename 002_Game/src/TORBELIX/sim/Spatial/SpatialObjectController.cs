/*
 * Base for simulation objects whose position is driven by a replaceable predictor and mirrored
 * into an optional spatial partition. Each Move or Jump method starts from the running predictor's
 * current point, or the stored position when idle. It then installs a new predictor and applies
 * its first point at once. OnUpdate advances the predictor by the frame time and drops it when it
 * reports finished. Changing WorldPosition moves the object in the partition before storing the
 * value and calling OnPositionUpdated. Init supplies the partition and collision provider, and
 * Destroy removes the object from the partition.
 */
using Ixtarex.Engine;
using Game.Components.Sim;

namespace TORBELIX.sim.Spatial
{
    /// <summary>
    /// Base for simulation objects that are tracked in a spatial partition
    /// and moved by position predictors.
    /// </summary>
    public abstract class SpatialObjectController : ISpatial, ISimObject
    {
        // A specific predictor to use for updating position.
        protected IPredictor<Vector3, ValueWrapperVector3> positionPredictor = null;

        /// <summary>
        /// Writing this field directly skips the partition move and the OnPositionUpdated call that
        /// the WorldPosition setter performs.
        /// </summary>
        public Vector3 _worldPosition;

        public void JumpToPosition(Vector3 value, float speed)
        {
            // Starting from the running predictor's point keeps the path continuous when a new
            // move interrupts an unfinished one.
            Vector3 startPosition = positionPredictor?.GetPredicted() ?? this.WorldPosition;

            PredictorBalisticUniversal newPredictor = new PredictorBalisticUniversal(-9.8f, PredictorBalisticUniversal.FlightMode.LowAngle, true);

            // Bump up the speed until it can succeed.
            float speedIncrement = 1.0f;         // 1 (meter/second) per attempt.
            // Speed rises by 1 per failed attempt until the solver accepts it. For example, a
            // request of 5 that needs more than 7 is tried at 5, 6, 7 and launched at 8. The loop
            // ends only once some speed is accepted.
            while (!newPredictor.CanBeginTransition(startPosition, value, speed))
            {
                speed += speedIncrement;
            }
            this.positionPredictor = newPredictor;
            this.positionPredictor.BeginTransition(startPosition, value, speed);
            // Applying the first prediction here updates the partition and fires OnPositionUpdated
            // in this call rather than on the next update.
            this.WorldPosition = this.positionPredictor.GetPredicted();
        }

        public void MoveToLinear(Vector3 value, float speed)
        {
            Vector3 startPosition = positionPredictor?.GetPredicted() ?? this.WorldPosition;

            this.positionPredictor = new PredictorLerpSpeed<Vector3, ValueWrapperVector3>();
            this.positionPredictor.BeginTransition(startPosition, value, speed);
            this.WorldPosition = this.positionPredictor.GetPredicted();
        }

        public void MoveToLinearGrounded(Vector3 value, float speed)
        {
            Vector3 startPosition = positionPredictor?.GetPredicted() ?? this.WorldPosition;

            // Both heights are zeroed before the transition, so the inner lerp runs with Y at 0.
            // The grounded wrapper takes collisionProvider, which must already be set by Init.
            this.positionPredictor = new PredictorGroundedPosition(new PredictorLerpSpeed<Vector3, ValueWrapperVector3>(), this.collisionProvider);
            startPosition.Y = 0;
            value.Y = 0;
            this.positionPredictor.BeginTransition(startPosition, value, speed);
            this.WorldPosition = this.positionPredictor.GetPredicted();
        }

        public void MoveToTarget(ITarget target, Vector3 heading, float directionChangeRate, float speed)
        {
            Vector3 startPosition = positionPredictor?.GetPredicted() ?? this.WorldPosition;

            this.positionPredictor = new PredictorFollowTarget(target, directionChangeRate);
            // The heading goes where the other methods pass an end point, and the target and
            // direction change rate are held by the predictor itself.
            this.positionPredictor.BeginTransition(startPosition, heading, speed);
            this.WorldPosition = this.positionPredictor.GetPredicted();
        }

        public void JumpToArced(Vector3 value, float speed, ArcTrajectory arc)
        {
            Vector3 startPosition = positionPredictor?.GetPredicted() ?? this.WorldPosition;

            // Unlike JumpToPosition, the speed is used as given without retries, and gravity comes
            // from the arc.
            this.positionPredictor = new PredictorBalisticUniversal(arc.Gravity, PredictorBalisticUniversal.FlightMode.LinearSpeedAdjustedAngle);
            this.positionPredictor.BeginTransition(startPosition, value, speed);
            this.WorldPosition = this.positionPredictor.GetPredicted();
        }

        public Vector3 WorldPosition
        {
            get => _worldPosition;
            set
            {
                // Equal values are ignored, so assigning the same point neither moves the object
                // in the partition nor fires OnPositionUpdated.
                if (_worldPosition != value)
                {
                    if(this.spatialStructure != null)
                    {
                        // The partition is given the new value before the field changes, so during
                        // MoveSpatialObject the object still reports its old position.
                        this.spatialStructure.MoveSpatialObject(this, value);
                    }
                    _worldPosition = value;
                    OnPositionUpdated(_worldPosition);
                }
            }
        }

        public virtual void Init(ICollisionHandler collisionProvider, SpatialPartitionBaseComponent spatialStructure, int instanceID)
        {
            this.collisionProvider = collisionProvider;
            this.spatialStructure = spatialStructure;
            
            this.instanceID = instanceID;
            // A null partition is accepted, and the object then keeps its position without being
            // added to any partition.
            if(spatialStructure != null)
            {
                this.spatialStructure.AddSpatialObject(this);
            }
        }

        public virtual void Destroy()
        {
            if(this.spatialStructure != null)
            {
                this.spatialStructure.RemoveSpatialObject(this);
            }
        }

        public virtual void OnStart()
        {

        }
        public virtual void OnUpdate(Time delta)
        {
            if (this.positionPredictor != null)
            {
                // The position is applied even on the finishing step, so the final predicted point
                // is stored before the predictor is dropped.
                bool finished = this.positionPredictor.Update(delta.Seconds);
                this.WorldPosition = this.positionPredictor.GetPredicted();

                if (finished)
                {
                    this.positionPredictor = null;
                }
            }
        }

        public virtual void OnConstantUpdate(Time constantDelta)
        {

        }

        public int GetInstanceID() => instanceID;

        protected virtual void OnPositionUpdated(Vector3 newPos)
        {
        }

        protected void ClearMovementPredictors()
        {
            if (this.positionPredictor != null)
            {
                this.positionPredictor = null;
            }
        }

        protected ICollisionHandler collisionProvider;
        protected SpatialPartitionBaseComponent spatialStructure;     // where the object of this class is located right now
        private int instanceID;
    }
}
