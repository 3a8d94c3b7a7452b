/*
 * Models a piecewise Bézier curve as a list of elements, each an anchor Point with pre and post
 * control handles that its mode switches on or off. GetPointLocal and GetVelocityLocal map a
 * global 0..1 progress to one segment and its local parameter. They then evaluate a cubic,
 * quadratic or straight piece, depending on which handles the two neighbouring elements enable.
 * GetPoint and SetPoint flatten the editable points of all elements into one index sequence, and
 * SetPoint drops the arc-length table that GenerateArcLengths caches. World variants pass results
 * through the owning object's transform, and a bisection over progress finds where the curve meets
 * a plane.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace SharedComponents.Component
{
    public class BezierCurve : Ixtarex.Engine.Component
    {
        [InfoText]
        public string Tip { get; set; } = "Change the element mode to create control points";
        /// <summary>
        /// When true, an extra segment joins the last element back to Elements[0], so the segment
        /// count equals Elements.Count instead of one fewer.
        /// </summary>
        public bool Loop { get; set; }
        /// <summary>
        /// With these modes the first element gives its Point and post handle and the second its
        /// pre handle and Point, so the default is one cubic from (-1.5,0,0) via (-0.5,0,-1) and
        /// (0.5,0,1) to (1.5,0,0); the (-2.5,0,0) and (2.5,0,0) handles are stored but not read
        /// while these modes hold.
        /// </summary>
        public List<BezierCurveElement> Elements { get; set; } = new List<BezierCurveElement>
                                                                 {
                                                                   new BezierCurveElement(new Vector3(-2.5f, 0, 0), new Vector3(-1.5f, 0, 0), new Vector3(-0.5f, 0, -1), BezierCurveElementMode.PostControlPointOnly),
                                                                   new BezierCurveElement(new Vector3(0.5f, 0, 1), new Vector3(1.5f, 0, 0), new Vector3(2.5f, 0, 0), BezierCurveElementMode.PreControlPointOnly)
                                                                 };
        public BezierCurve()
        {
        }

        /// <summary>
        /// One cubic segment from start to end, leaving start towards startControl and reaching end
        /// from endControl.
        /// </summary>
        public BezierCurve(Vector3 start, Vector3 startControl, Vector3 endControl, Vector3 end)
        {
            // start is also stored as the first element's unused pre handle and end as the
            // second's unused post handle, so switching modes later starts those handles on the
            // end points.
            Elements = new List<BezierCurveElement>
            {
                new BezierCurveElement(start, start, startControl, BezierCurveElementMode.PostControlPointOnly),
                new BezierCurveElement(endControl, end, end, BezierCurveElementMode.PreControlPointOnly)
            };
        }

        /// <summary>
        /// Sums m_elementModePointCounts over the non-null elements, indexing the table by each
        /// mode cast to int; an empty list gives 0.
        /// </summary>
        public int PointCount
        {
            get
            {
                var count = 0;
                for (var i = 0; i < Elements.Count; i++)
                {
                    var element = Elements[i];
                    if (element != null)
                        count += m_elementModePointCounts[(int)element.Mode];
                }

                return count;
            }
        }

        /// <summary>
        /// Indexed by (int)Mode, so entry order follows the enum's declared order; a mode value
        /// outside 0..5 makes PointCount throw IndexOutOfRangeException.
        /// </summary>
        private static int[] m_elementModePointCounts =
          {
            1,
            2, 
            2, 
            3, 
            2, 
            2
          };
        /// <summary>
        /// Sums straight chords between numberOfSteps + 1 evenly spaced samples, so curved
        /// stretches come out slightly short and more steps give a closer value; for example, 4
        /// steps sample t = 0, 0.25, 0.5, 0.75 and 1. A count of 0 or less skips the loop and
        /// returns 0.
        /// </summary>
        public float CalculateLength(int numberOfSteps)
        {
            var length = 0f;
            var previousPoint = GetPointLocal(0);
            for (var i = 1; i <= numberOfSteps; i++)
            {
                var t = (1f / numberOfSteps) * i;
                var nextPoint = GetPointLocal(t);
                length += Vector3.Distance(previousPoint, nextPoint);
                previousPoint = nextPoint;
            }
            return length;
        }

        /// <summary>
        /// Cumulative chord lengths from GenerateArcLengths; null until generated and again after
        /// RemoveArcLengths, which SetPoint triggers.
        /// </summary>
        private float[] m_arcLengths;
        private float m_arcLength;

        /// <summary>
        /// Builds a cumulative length table with numOfPoints + 1 entries, summing chords as
        /// CalculateLength does: entry 0 is 0 and the last entry is the total.
        /// </summary>
        public void GenerateArcLengths(int numOfPoints)
        {
            m_arcLengths = new float[numOfPoints + 1];
            var previousPoint = GetPointLocal(0);
            for (var i = 1; i <= numOfPoints; i++)
            {
                var nextPoint = GetPointLocal((1f / numOfPoints) * i);
                m_arcLengths[i] = m_arcLengths[i - 1] + Vector3.Distance(previousPoint, nextPoint);
                previousPoint = nextPoint;
            }
            m_arcLength = m_arcLengths[numOfPoints];
        }

        /// <summary>
        /// Returns the cache to its ungenerated state; SetPoint calls this whenever a table exists,
        /// because moved points make the stored lengths stale.
        /// </summary>
        public void RemoveArcLengths()
        {
            m_arcLengths = null;
            m_arcLength = 0.0f;
        }

        /// <summary>
        /// Walks the elements in order and, per element, yields the pre handle, the Point and then
        /// the post handle, counting a handle only when the mode marks it editable; null elements
        /// add no index. For the default curve, indexes 0..3 give (-1.5,0,0), (-0.5,0,-1),
        /// (0.5,0,1) and (1.5,0,0), and any index past the end returns Vector3.Zero.
        /// </summary>
        public Vector3 GetPoint(int index)
        {
            var currentIndex = 0;
            for (var elementIndex = 0; elementIndex < Elements.Count; elementIndex++)
            {
                var element = Elements[elementIndex];
                if (element == null)
                    continue;
                if (BezierCurveElementModeUtil.IsPreUsedWithoutMirror(element.Mode))
                {
                    if (currentIndex == index)
                        return element.PreControlPoint;
                    currentIndex++;
                }

                if (currentIndex == index)
                    return element.Point;
                currentIndex++;
                if (BezierCurveElementModeUtil.IsPostUsedWithoutMirror(element.Mode))
                {
                    if (currentIndex == index)
                        return element.PostControlPoint;
                    currentIndex++;
                }
            }
            return Vector3.Zero;
        }

        /// <summary>
        /// Uses the same walk as GetPoint, so an index names the same point in both; an index past
        /// the end changes nothing.
        /// </summary>
        public void SetPoint(int index, Vector3 pos)
        {
            // Moving a point drops the cached lengths; GenerateArcLengths must run again.
            if (m_arcLengths != null)
                RemoveArcLengths();
            var currentIndex = 0;
            for (var elementIndex = 0; elementIndex < Elements.Count; elementIndex++)
            {
                var element = Elements[elementIndex];
                if (element == null)
                    continue;
                if (BezierCurveElementModeUtil.IsPreUsedWithoutMirror(element.Mode))
                {
                    if (currentIndex == index)
                    {
                        if (element.Mode != BezierCurveElementMode.PreControlPointIsReflection)
                            element.PreControlPoint = pos;

                        return;
                    }
                    currentIndex++;
                }

                if (currentIndex == index)
                {
                    element.Point = pos;
                    return;
                }
                currentIndex++;
                if (BezierCurveElementModeUtil.IsPostUsedWithoutMirror(element.Mode))
                {
                    if (currentIndex == index)
                    {
                        if (element.Mode != BezierCurveElementMode.PostControlPointIsReflection)
                            element.PostControlPoint = pos;

                        return;
                    }
                    currentIndex++;
                }
            }
        }

        /// <summary>
        /// Returns Vector3.Zero for an empty list, a single element without Loop, or a null current
        /// or next element.
        /// </summary>
        public Vector3 GetPointLocal(float time)
        {
            time = GameMath.Clamp01(time);
            var segmentCount = Elements.Count;
            if (Loop == false)
                segmentCount--;
            if (segmentCount < 1) 
                return Vector3.Zero;
            // Scales progress by the segment count and splits it into segment and local parameter:
            // with 3 elements and no Loop, 0.75 becomes 1.5, which is segment 1 at t = 0.5. A
            // progress of 1 gives index 2, which is pulled back to segment 1 at t = 1.
            var currentSegmentIndex = (int)(time * segmentCount);
            if (currentSegmentIndex == segmentCount)
            {
                currentSegmentIndex = segmentCount - 1;
                time = 1;
            }
            else
            {
                time = ((time * segmentCount) % 1);
            }
            var currentElement = Elements[currentSegmentIndex];
            if (currentElement == null)
                return Vector3.Zero;
            BezierCurveElement nextElement = null;
            // Only the last segment of a looped curve reaches past the end; it pairs the last
            // element with Elements[0].
            if (currentSegmentIndex + 1 < Elements.Count)
                nextElement = Elements[currentSegmentIndex + 1];
            else if (Loop)
                nextElement = Elements[0];
            if (nextElement == null)
                return Vector3.Zero;
            // A cubic needs the current element's post handle and the next element's pre handle.
            // With only one of them the segment is quadratic, and with neither it is a straight
            // lerp. Reflection modes count as using both handles, and the stored handle value is
            // read as is.
            if (BezierCurveElementModeUtil.IsPostUsed(currentElement.Mode) && BezierCurveElementModeUtil.IsPreUsed(nextElement.Mode))
                return GetValue(currentElement.Point, currentElement.PostControlPoint, nextElement.PreControlPoint, nextElement.Point, time);
            if (BezierCurveElementModeUtil.IsPostUsed(currentElement.Mode))
                return GetValue(currentElement.Point, currentElement.PostControlPoint, nextElement.Point, time);
            if (BezierCurveElementModeUtil.IsPreUsed(nextElement.Mode))
                return GetValue(currentElement.Point, nextElement.PreControlPoint, nextElement.Point, time);
            return GameMath.Lerp(currentElement.Point, nextElement.Point, time);
        }

        /// <summary>
        /// Evaluates in local space and maps the result to world space through the owning object's
        /// transform.
        /// </summary>
        public Vector3 GetPointWorld(float t)
        {
            return GameObject.ObjectToWorld(GetPointLocal(t));
        }

        /// <summary>
        /// Uses the same segment choice as GetPointLocal, but returns the derivative with respect
        /// to the segment's local parameter, not the global progress.
        /// </summary>
        public Vector3 GetVelocityLocal(float time)
        {
            time = GameMath.Clamp01(time);
            var segmentCount = Elements.Count;
            if (Loop == false)
                segmentCount--;
            if (segmentCount < 1)
                return Vector3.Zero;
            var currentSegmentIndex = (int)(time * segmentCount);
            if (currentSegmentIndex == segmentCount)
            {
                currentSegmentIndex = segmentCount - 1;
                time = 1;
            }
            else
            {
                time = ((time * segmentCount) % 1);
            }
            var currentElement = Elements[currentSegmentIndex];
            if (currentElement == null)
                return Vector3.Zero;
            BezierCurveElement nextElement = null;
            if (currentSegmentIndex + 1 < Elements.Count)
                nextElement = Elements[currentSegmentIndex + 1];
            else if (Loop)
                nextElement = Elements[0];
            if (nextElement == null)
                return Vector3.Zero;
            if (BezierCurveElementModeUtil.IsPostUsed(currentElement.Mode) && BezierCurveElementModeUtil.IsPreUsed(nextElement.Mode))
                return GetTangentValue(currentElement.Point, currentElement.PostControlPoint, nextElement.PreControlPoint, nextElement.Point, time);
            if (BezierCurveElementModeUtil.IsPostUsed(currentElement.Mode))
                return GetTangentValue(currentElement.Point, currentElement.PostControlPoint, nextElement.Point, time);
            if (BezierCurveElementModeUtil.IsPreUsed(nextElement.Mode))
                return GetTangentValue(currentElement.Point, nextElement.PreControlPoint, nextElement.Point, time);
            // Derivative of the straight lerp: constant along the whole segment.
            return nextElement.Point - currentElement.Point;
        }

        public Vector3 GetVelocityWorld(float t)
        {
            // Subtracting the transformed origin removes the translation, leaving only the
            // transform's effect on a direction vector.
            return GameObject.ObjectToWorld(GetVelocityLocal(t)) - GameObject.ObjectToWorld(Vector3.Zero);
        }

        /// <summary>
        /// Unit tangent taken from GetVelocityLocal; only the direction is kept.
        /// </summary>
        public Vector3 GetDirectionLocal(float t)
        {
            return GetVelocityLocal(t).GetNormalized();
        }

        public Vector3 GetDirectionWorld(float t)
        {
            return GetVelocityWorld(t).GetNormalized();
        }

        /// <summary>
        /// Bisects the progress range and succeeds at the first midpoint within hitRadius of the
        /// plane, returning that midpoint rather than the exact crossing. It follows one sign
        /// change and relies on the curve going from the negative side at low progress to the
        /// positive side further along.
        /// </summary>
        public bool GetWorldIntersectionWithPlane(Plane plane, out Vector3 intersectionPoint, out float progressAtIntersection, float hitRadius, float minProgress = 0f, float maxProgress = 1, float missProgressThreshold = 0.001f)
        {
            while (true)
            {
                if (maxProgress - minProgress <= missProgressThreshold)
                {
                    intersectionPoint = Vector3.Zero;
                    progressAtIntersection = -1f;
                    return false;
                }
                // Each pass halves the range; with the defaults (0..1, threshold 0.001) the width
                // reaches 1/1024 after 10 midpoints, so at most 10 samples are taken before a miss
                // is returned.
                var progress = (minProgress + maxProgress) * 0.5f;
                intersectionPoint = GetPointWorld(progress);
                var distanceToPlane = plane.SignedDistanceToPoint(intersectionPoint);
                if (Math.Abs(distanceToPlane) <= hitRadius)
                {
                    progressAtIntersection = progress;
                    return true;
                }

                // Negative side means the crossing lies further along, so the lower bound moves
                // up to the midpoint.
                if (distanceToPlane < 0)
                    minProgress = progress;
                else
                    maxProgress = progress;
            }
        }

        #region private
        /// <summary>
        /// Quadratic Bernstein form; at t = 0.5 the weights are 0.25, 0.5 and 0.25.
        /// </summary>
        private Vector3 GetValue(Vector3 p0, Vector3 p1, Vector3 p2, float t)
        {
            t = GameMath.Clamp01(t);
            float oneMinusT = 1f - t;
            return
                oneMinusT * oneMinusT * p0 +
                2f * oneMinusT * t * p1 +
                t * t * p2;
        }
        
        /// <summary>
        /// Cubic Bernstein form; at t = 0.5 the weights are 1/8, 3/8, 3/8 and 1/8.
        /// </summary>
        private Vector3 GetValue(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            t = GameMath.Clamp01(t);
            float oneMinusT = 1f - t;
            return
                oneMinusT * oneMinusT * oneMinusT * p0 +
                3f * oneMinusT * oneMinusT * t * p1 +
                3f * oneMinusT * t * t * p2 +
                t * t * t * p3;
        }

        /// <summary>
        /// Not clamped here; GetVelocityLocal only passes a fractional part or 1, which already
        /// lies in [0,1].
        /// </summary>
        private Vector3 GetTangentValue(Vector3 p0, Vector3 p1, Vector3 p2, float t)
        {
            return 2f * (1f - t) * (p1 - p0) + 2f * t * (p2 - p1);
        }

        /// <summary>
        /// Derivative of the cubic form: at t = 0 it is 3(p1 - p0), and at t = 1 it is 3(p3 - p2).
        /// </summary>
        private Vector3 GetTangentValue(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            t = GameMath.Clamp01(t);
            float oneMinusT = 1f - t;
            return 3f * oneMinusT * oneMinusT * (p1 - p0) + 6f * oneMinusT * t * (p2 - p1) + 3f * t * t * (p3 - p2);
        }
        #endregion
    }
    /// <summary>
    /// One anchor of the curve with its two handles; Mode decides which handles shape the
    /// neighbouring segments and which are editable through GetPoint and SetPoint.
    /// </summary>
    public class BezierCurveElement
    {
        public delegate void OnInsertElementDelegate(BezierCurveElement element);
        /// <summary>
        /// Static, so one handler serves every element; InsertElement does nothing while it is
        /// null.
        /// </summary>
        public static OnInsertElementDelegate OnInsertElement;

        [EnabledIfNot("PreControlPointIsReflection")]
        [VisibleIf("PreControlPointUsed")]
        public Vector3 PreControlPoint { get; set; } = new Vector3( -1, 0, 0);
        public Vector3 Point { get; set; }
        [EnabledIfNot("PostControlPointIsReflection")]
        [VisibleIf("PostControlPointUsed")]
        public Vector3 PostControlPoint { get; set; } = new Vector3(1, 0, 0);

        [Verb("Insert element above")]
        public void InsertElement()
        {
            OnInsertElement?.Invoke(this);
        }

        public BezierCurveElementMode Mode { get; set; } = BezierCurveElementMode.NoControlPoints;

        public BezierCurveElement()
        {

        }
        public BezierCurveElement(Vector3 preControlPoint, Vector3 point, Vector3 postControlPoint, BezierCurveElementMode mode)
        {
            PreControlPoint = preControlPoint;
            Point = point;
            PostControlPoint = postControlPoint;
            Mode = mode;
        }

        /// <summary>
        /// Read by name in the VisibleIf and EnabledIfNot attributes on the handle properties
        /// above.
        /// </summary>
        private bool PreControlPointUsed => BezierCurveElementModeUtil.IsPreUsed(Mode);

        private bool PostControlPointUsed => BezierCurveElementModeUtil.IsPostUsed(Mode);

        private bool PreControlPointIsReflection => Mode == BezierCurveElementMode.PreControlPointIsReflection;

        private bool PostControlPointIsReflection => Mode == BezierCurveElementMode.PostControlPointIsReflection;
    }

    /// <summary>
    /// Mode predicates shared by the curve evaluation and the editable-point walk.
    /// </summary>
    public class BezierCurveElementModeUtil
    {
        /// <summary>
        /// Both reflection modes count here, since a mirrored handle still shapes the curve.
        /// </summary>
        public static bool IsPreUsed(BezierCurveElementMode mode)
        {
            switch (mode)
            {
                case BezierCurveElementMode.BothControlPoint:
                case BezierCurveElementMode.PreControlPointOnly:
                case BezierCurveElementMode.PreControlPointIsReflection:
                case BezierCurveElementMode.PostControlPointIsReflection:
                    return true;
                default:
                    return false;
            }
        }
        public static bool IsPostUsed(BezierCurveElementMode mode)
        {
            switch (mode)
            {
                case BezierCurveElementMode.BothControlPoint:
                case BezierCurveElementMode.PostControlPointOnly:
                case BezierCurveElementMode.PreControlPointIsReflection:
                case BezierCurveElementMode.PostControlPointIsReflection:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Leaves out the mirrored side, so that handle drops out of the GetPoint and SetPoint
        /// index walk even though IsPreUsed still counts it for shape; PostControlPointIsReflection
        /// keeps its pre handle here but loses the post one.
        /// </summary>
        public static bool IsPreUsedWithoutMirror(BezierCurveElementMode mode)
        {
            switch (mode)
            {
                case BezierCurveElementMode.BothControlPoint:
                case BezierCurveElementMode.PreControlPointOnly:
                case BezierCurveElementMode.PostControlPointIsReflection:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsPostUsedWithoutMirror(BezierCurveElementMode mode)
        {
            switch (mode)
            {
                case BezierCurveElementMode.BothControlPoint:
                case BezierCurveElementMode.PostControlPointOnly:
                case BezierCurveElementMode.PreControlPointIsReflection:
                    return true;
                default:
                    return false;
            }
        }
    }
}
