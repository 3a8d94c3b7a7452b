/*
 * A motion tracker that also feeds a trail renderer and draws a short curve through a child object
 * holding a BezierCurveRender. Creation clears the trail, builds that child object and drops the
 * recorded sample so tracking starts with a point. Destroying the component destroys the child
 * object. Removing a point first pushes a sample of the short curve onto the trail path.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Aspects;

namespace SharedComponents.Component
{
    [KeepInHeadlessMode(false)]
    public class SmoothTrail : MotionToBezier
    {
        #region Private Attributes
        private TrailRenderer trail;
        private BezierCurve shortCurve;
        private int elementCount;
        double deltaTime;

        // lerp time
        float lerp;
        #endregion

        public int SubSegmentCount { set { elementCount = value; } }

        public TrailRenderer Trail { set { trail = value; } }

        [Verb]
        public override void ClearCurve()
        {
            // This also resets the SubSegmentCount setting to 0.
            elementCount = 0;
            base.ClearCurve();
            if (trail != null)
                trail.Path.Clear();
            lastObjectTracked = null;
        }

        #region Engine
        protected override void OnCreate()
        {
            base.OnCreate();
            if (trail != null)
                trail.Path.Clear();

            curveContainer = new GameObject("BezierCurve");
            curveContainer.CreateComponent<BezierCurveRender>().BezierCurve = shortCurve;

            // This discards the sample base.OnCreate recorded, so the first render while tracking
            // adds a point at once.
            lastObjectTracked = null;

            lerp = 0.001f;
        }

        protected override void OnDestroy()
        {
            GameObject.Destroy(curveContainer);
            base.OnDestroy();
        }
        #endregion

        #region Refactor methods
        protected override void OnCurveRemovePoint()
        {
            if (trackMotionEnabled)
            {
                // shortCurve is sampled at 1 / curve.PointCount, e.g. 0.25 with four points,
                // before the base removes the last element. trail must be set while tracking.
                shortCurve.GetElementData(1.0f / curve.PointCount, out Vector3 altPos, out Quaternion altRot);
                trail.Path.Push(altPos, 0);
                trail.Path.PrepareForRendering();
            }
            base.OnCurveRemovePoint();
        }
        #endregion
    }
}
