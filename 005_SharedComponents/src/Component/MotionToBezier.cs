/*
 * Records the motion of a tracked object as a BezierCurve, appending one element each time the
 * object moves far enough. While tracking is on, OnBeforeRender compares the object's position
 * with the last recorded sample and calls the virtual add hook. The hook appends an element whose
 * control points lie on the point itself and then updates the stored sample. Subclasses extend the
 * add and remove hooks, and ClearCurve resets the sample so the next render adds a point at once.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Aspects;

namespace SharedComponents.Component
{
    public partial class MotionToBezier : Ixtarex.Engine.Component
    {
        public partial class ObjectInfos
        {
            public ObjectInfos(GameObject go, Time t)
            {
                Set(go, t);
            }
            public void Set(GameObject go, Time t)
            {
                position = go.Position;
                orientation = go.Orientation;
                time = t;
            }
        }

        #region Private Attributes
        protected BezierCurve curve;
        private float thresholdSq;
        protected GameObject curveContainer;
        protected ObjectInfos lastObjectTracked;
        protected bool trackMotionEnabled;
        private GameObject objectTracked;
        #endregion

        #region Source
        public GameObject ObjectTracked { set { objectTracked = value; } }
        /// <summary>
        /// The threshold is stored squared, so 0.5 becomes 0.25.
        /// </summary>
        public float MoveThreshold { set { thresholdSq = value * value; } }

        [Verb]
        public virtual void ClearCurve()
        {
            curve.Elements.Clear();
            lastObjectTracked = null;
        }

        [Verb]
        public virtual void StartTracking() { trackMotionEnabled = true; }
        [Verb]
        public virtual void StopTracking() { trackMotionEnabled = false; }
        #endregion

        #region Engine
        public override void OnBeforeRender(RenderInfo renderInfo)
        {
            if (!trackMotionEnabled)
                return;

            if (lastObjectTracked == null)
            {
                OnCurveAddPoint(Time.Now);
            }
            else
            {
                // Comparing squared distances avoids a square root. With a threshold of 0, every
                // render while tracking adds a point.
                if ((objectTracked.Position - lastObjectTracked.position).sqrMagnitude >= thresholdSq)
                {
                    OnCurveAddPoint(Time.Now);
                }
            }
        }

        /// <summary>
        /// This starts tracking and records the object's current state, so the first point is added
        /// only after the object moves by the threshold. objectTracked must already be set, because
        /// its position is read here.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
            if (!trackMotionEnabled)
                StartTracking();
            lastObjectTracked = new ObjectInfos(objectTracked, Time.Now);
        }
        #endregion

        #region Refactor methods

        protected virtual void OnCurveAddPoint(Time time)
        {
            AddPoint(objectTracked.Position, time);
        }
        protected virtual void OnCurveRemovePoint()
        {
            RemoveLastPoint();
        }

        /// <summary>
        /// The existing sample object is reused when there is one, so only the first point
        /// allocates it.
        /// </summary>
        private void AddPoint(Vector3 position, Time time)
        {
            curve.Elements.Add(new BezierCurveElement(position, position, position, BezierCurveElementMode.Free));

            if (lastObjectTracked == null)
                lastObjectTracked = new ObjectInfos(objectTracked, time);
            else
                lastObjectTracked.Set(objectTracked, time);
        }
        /// <summary>
        /// The curve must not be empty, because RemoveAt(−1) throws ArgumentOutOfRangeException.
        /// </summary>
        private void RemoveLastPoint()
        {
            curve.Elements.RemoveAt(curve.Elements.Count - 1);
        }
        #endregion
    }
}
