/*
 * Spatial controller that drives its position from two lerp-at-speed predictors at once and blends
 * between them, so an object heads for one destination while easing from one starting track onto
 * another. MultiMoveToLinear starts both predictors toward the same destination and places the
 * object at the second one's start. Each constant update advances both, blends from the second
 * predictor's point to the first's by elapsed time over lerpTime, and discards any predictor whose
 * Update reports it finished. Once the blend reaches 1 the second predictor is dropped and the
 * first alone sets the position.
 */
using Ixtarex.Engine;
using TORBELIX.sim;
using TORBELIX.sim.Spatial;


namespace Game.Components.Sim.Spatial
{
    public class MultiSpatialObjectController : SpatialObjectController
    {
        /// <summary>
        /// Secondary predictor the blend starts from; the inherited positionPredictor is the one it
        /// ends at.
        /// </summary>
        protected IPredictor<Vector3, ValueWrapperVector3> positionPredictor2;

        protected Time timeSpentLerping;
        protected Time lerpTime;
        protected Vector3 oldWorldPosition;

        // Moves towards a target, but lerps between 2 objectives. This can be used to simulate the
        // rope connection when attaching the player to an object, but still moving towards an objective.
        public void MultiMoveToLinear(Vector3 valueToLerpFrom, Vector3 valueToLerpTo, Vector3 destination, float speed, Time lerpTime)
        {
            timeSpentLerping = Time.Zero;
            this.lerpTime = lerpTime;

            positionPredictor = new PredictorLerpSpeed<Vector3, ValueWrapperVector3>();
            positionPredictor.BeginTransition(valueToLerpTo, destination, speed);

            positionPredictor2 = new PredictorLerpSpeed<Vector3, ValueWrapperVector3>();
            positionPredictor2.BeginTransition(valueToLerpFrom, destination, speed);

            WorldPosition = positionPredictor2.GetPredicted();
        }

        public void FlipPredictors()
        {
            // Swapping reverses which predictor the blend leads toward, but the lerp timer keeps
            // running; SetLerpTime is what restarts it.
            var swap = positionPredictor2;
            positionPredictor2 = positionPredictor;

            positionPredictor = swap;
        }

        public void SetLerpTime(float lerpTime)
        {
            timeSpentLerping = Time.Zero;
            this.lerpTime = Time.FromSeconds(lerpTime);
        }

        public override void OnUpdate(Time delta)
        {
            //do nothing
        }

        public override void OnConstantUpdate(Time delta)
        {
            oldWorldPosition = WorldPosition;
            timeSpentLerping += delta;

            float lerpAmount = 0.0f;
            // A zero lerpTime leaves lerpAmount at 0, which keeps the position on the second
            // predictor while both exist rather than dividing by zero. For example, 0.2 s into a
            // 0.5 s lerpTime gives 0.4.
            if (lerpTime.Milliseconds != 0f)
            {
                lerpAmount = GameMath.Clamp01(timeSpentLerping / lerpTime);
            }

            if (lerpAmount >= 1.0f)
            {
                positionPredictor2 = null;
            }

            Vector3 predicted1 = Vector3.Zero;
            Vector3 predicted2 = Vector3.Zero;

            bool finished1 = true;
            bool finished2 = true;

            if (positionPredictor != null)
            {
                finished1 = positionPredictor.Update(delta.Seconds);
                predicted1 = positionPredictor.GetPredicted();
            }

            if (positionPredictor2 != null)
            {
                finished2 = positionPredictor2.Update(delta.Seconds);
                predicted2 = positionPredictor2.GetPredicted();
            }

            // With only one predictor left, its point is used directly; with neither,
            // WorldPosition is left unchanged.
            if (positionPredictor != null && positionPredictor2 != null)
            {
                WorldPosition = Vector3.Lerp(predicted2, predicted1, lerpAmount);
            }
            else if (positionPredictor != null)
            {
                WorldPosition = predicted1;
            }
            else if (positionPredictor2 != null)
            {
                WorldPosition = predicted2;
            }

            if (finished1)
            {
                positionPredictor = null;
            }

            if (finished2)
            {
                positionPredictor2 = null;
            }
        }
    }
}
