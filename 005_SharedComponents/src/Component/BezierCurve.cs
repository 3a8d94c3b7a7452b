/*
 * Keeps an ordered list of Bezier elements, each a point with optional incoming and outgoing
 * control points, plus a cached table of approximate arc lengths. GenerateArcLengths fills the
 * table by sampling the curve and summing straight-line distances. SetPoint drops the cache before
 * it moves a point. BezierCurveElement exposes a static insertion hook for its editor verb, and it
 * shows or locks its control points according to its mode.
 */
using Ixtarex.Engine;
using System.Collections.Generic;
using Ixtarex.Util;
using System.ComponentModel;
using Ixtarex.Aspects;

namespace SharedComponents.Component
{
    public partial class BezierCurve : Ixtarex.Engine.Component
    {
        #region Private Attributes
        private string tip = "This is a bezier curve editor. Set your own control points to the curve. Resources@http://curves.example/articles/catmull/";
        private List<BezierCurveElement> elements;
        private bool loop;

        private static int[] m_elementModePointCounts = { 0, 0, 0, 1, 0, 2 };
        private float[] m_arcLengths;
        private float m_arcLength;
        #endregion

        #region Source

        [InfoTextAttribute]
        public string Tip { set { tip = value; } }
        public List<BezierCurveElement> Elements { get { return elements; } set { elements = value; } }
        public bool Loop { set { loop = value; } }
        /// <summary>
        /// This reads elements.Count, so it throws if the list has not been assigned.
        /// </summary>
        public int PointCount { get { return elements.Count; } }
        #endregion

        /// <summary>
        /// With numOfPoints 100 the curve is sampled at i/100 for i = 0..100. m_arcLengths[i] is
        /// the chord length summed up to sample i. With numOfPoints 0 the loop is skipped and the
        /// length stays 0.
        /// </summary>
        public void GenerateArcLengths(int numOfPoints)
        {
            this.m_arcLengths = new float[numOfPoints + 1];
            this.m_arcLengths[0] = 0;

            Vector3 old_point = GetPoint(0);

            int low_index = 0;
            int high_index = PointCount - 1;
            float seg_interval = 1f / numOfPoints;

            for (int i = 1; i <= numOfPoints; ++i)
            {
                Vector3 next_point = GetPoint((float)i * seg_interval, low_index, high_index);
                this.m_arcLengths[i] = this.m_arcLengths[i - 1] + (next_point - old_point).magnitude;
                old_point = next_point;

                // For n elements, once the sample parameter passes (n−1)/n the index range passed
                // to GetPoint shrinks by one at each end. With four elements that happens after
                // 0.75 and turns 0..3 into 1..2. The low_index test limits this to one shift.
                if (low_index == 0 && i * seg_interval > (float)(PointCount - 1) / (float)PointCount)
                {
                    --high_index;
                    ++low_index;
                }
            }

            // The last cumulative entry is the whole curve's approximate length.
            this.m_arcLength = this.m_arcLengths[numOfPoints];
        }

        public void RemoveArcLengths()
        {
            this.m_arcLengths = null;
            this.m_arcLength = 0.0f;
        }

        /// <summary>
        /// The cached lengths are discarded so they cannot describe the old shape. Writes made
        /// straight through Elements do not clear the cache.
        /// </summary>
        public void SetPoint(int index, Vector3 pos)
        {
            if (m_arcLengths != null)
                RemoveArcLengths();

            elements[index].Point = pos;
        }
    }

    public class BezierCurveElement
    {
        #region Private Attributes
        private BezierCurveElementMode mode;
        #endregion

        #region Public Attributes
        public delegate void OnInsertElementDelegate(BezierCurveElement element);

        /// <summary>
        /// This static hook is shared by every element in every curve. Its subscriber performs the
        /// actual insertion.
        /// </summary>
        public static OnInsertElementDelegate OnInsertElement;
        #endregion

        #region Source
        public BezierCurveElement() { }
        public BezierCurveElement(Vector3 preControlPoint, Vector3 point, Vector3 postControlPoint, BezierCurveElementMode mode)
        {
            this.Point = point;
            this.PostControlPoint = postControlPoint;
            this.PreControlPoint = preControlPoint;
            this.mode = mode;
        }

        [VisibleIf("PreControlPointUsed")]
        [EnabledIfNot("PreControlPointIsReflection")]
        public Vector3 PreControlPoint { get; set; }
        public Vector3 Point { get; set; }
        [VisibleIf("PostControlPointUsed")]
        [EnabledIfNot("PostControlPointIsReflection")]
        public Vector3 PostControlPoint { get; set; }
        public BezierCurveElementMode Mode { set { mode = value; } }

        /// <summary>
        /// Nothing happens when no handler is attached.
        /// </summary>
        [Verb("Insert element above")]
        public void InsertElement()
        {
            if (OnInsertElement != null)
                OnInsertElement(this);
        }

        /// <summary>
        /// The pre point is visible when bit 0 of the mode's point count is set. The post point is
        /// visible when the count shifted right by one equals 1. For example, 1 shows pre only, 2
        /// shows post only and 3 shows both.
        /// </summary>
        private bool PreControlPointUsed { get { return (BezierCurveElementModeUtil.GetModePointCount(mode) & 1) == 1; } }
        private bool PostControlPointUsed { get { return (BezierCurveElementModeUtil.GetModePointCount(mode) >> 1) == 1; } }
        private bool PreControlPointIsReflection { get { return mode == BezierCurveElementMode.Broken || mode == BezierCurveElementMode.Mirrored; } }
        private bool PostControlPointIsReflection { get { return mode == BezierCurveElementMode.Broken || mode == BezierCurveElementMode.Mirrored; } }
        #endregion
    }

    public partial class BezierCurveElementModeUtil
    {
    }
}
