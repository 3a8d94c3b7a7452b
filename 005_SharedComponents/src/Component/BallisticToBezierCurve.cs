/*
 * Turns a BezierCurve into the flight path of a projectile launched from this object's position.
 * Height follows y0 + vy·t − ½·g·t², while x and z move linearly. The setters store gravity and
 * end time, and they rebuild the target curve at once when one is set. The static builder places
 * the first and last elements at the start and end of the flight and resamples any elements
 * between them at evenly spaced times.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Aspects;

namespace SharedComponents.Component
{
    public class BallisticToBezierCurve : Ixtarex.Engine.Component
    {
        #region Source
        private BezierCurve curveToChange;
        private float gravity;
        private float endTime;

        public BezierCurve CurveToChange { set { curveToChange = value; } }
        /// <summary>
        /// The velocity is not stored in a field. It only shapes the curve if a target curve was
        /// set first.
        /// </summary>
        public Vector3 LaunchVelocity
        {
            set
            {
                if (curveToChange != null)
                    CreatCurveFromTrajectory(GameObject.Position, value, gravity, endTime, curveToChange);
            }
        }
        public float Gravity
        {
            // Rebuilding here passes a zero launch velocity. For example, gravity 10 with end time
            // 2 puts the end point 20 units below the start.
            set
            {
                gravity = value;
                if (curveToChange != null)
                    CreatCurveFromTrajectory(GameObject.Position, new Vector3(), gravity, endTime, curveToChange);
            }
        }
        public float EndTime
        {
            set
            {
                endTime = value;
                if (curveToChange != null)
                    CreatCurveFromTrajectory(GameObject.Position, new Vector3(), gravity, endTime, curveToChange);
            }
        }

        /// <summary>
        /// This verb needs curveToChange to be set, because it calls the builder without a null
        /// check.
        /// </summary>
        [Verb]
        public void Test()
        {
            CreatCurveFromTrajectory(GameObject.Position, new Vector3(10, 10, 10), gravity, endTime, curveToChange);
        }

        /// <summary>
        /// bezierCurveToEffect must not be null. Its element list is edited in place, and new
        /// elements are added only when it holds fewer than two.
        /// </summary>
        public static void CreatCurveFromTrajectory(Vector3 startPos, Vector3 launchVelocity, float gravity, float curveEndTime, BezierCurve bezierCurveToEffect)
        {
            // An empty curve first gets a start element, so the PointCount divisions below never
            // divide by zero.
            if (bezierCurveToEffect.PointCount == 0)
                bezierCurveToEffect.Elements.Add(new BezierCurveElement(startPos * 2, startPos, startPos, BezierCurveElementMode.Free));
            else
                bezierCurveToEffect.Elements[0].Point = startPos;

            Vector3 finalPos = startPos + launchVelocity * curveEndTime + new Vector3(0, -0.5f * gravity * (curveEndTime * curveEndTime), 0);
            // This is the velocity at the end time, v − g·t on y. With v (10,10,10), g 10 and t 2
            // it is (10,−10,10).
            Vector3 initControlPos = launchVelocity - new Vector3(0, gravity * curveEndTime, 0);
            // This is computed while PointCount is still at least 1. With one element it is
            // finalPos minus half of the end velocity times t, e.g. (20,0,20) - (10,-10,10) = (10,10,10).
            Vector3 finalControlPos = finalPos - initControlPos * curveEndTime / bezierCurveToEffect.PointCount * 0.5f;
            // With a single element a second one is added at finalPos, so the count becomes 2 and
            // the interior loop below does nothing. Longer curves keep their count and only their
            // last element is moved.
            if (bezierCurveToEffect.PointCount == 1)
            {
                bezierCurveToEffect.Elements[0].PostControlPoint = startPos + launchVelocity * curveEndTime / bezierCurveToEffect.PointCount * 0.5f;
                bezierCurveToEffect.Elements.Add(new BezierCurveElement(finalControlPos, finalPos, finalPos * 2, BezierCurveElementMode.Free));
            }
            else
            {
                bezierCurveToEffect.Elements[0].PostControlPoint = startPos + launchVelocity * curveEndTime / bezierCurveToEffect.PointCount * 0.5f;
                bezierCurveToEffect.Elements[bezierCurveToEffect.PointCount - 1].Point = finalPos;
                bezierCurveToEffect.Elements[bezierCurveToEffect.PointCount - 1].PreControlPoint = finalControlPos;
            }

            // Interior elements sit at t_i = T·i/(n−1). With n 3, T 2, g 10 and v (10,10,10),
            // element 1 lies at t 1, which gives (10,5,10). Its handles are offset by ±v/(2n),
            // about ±(1.67,1.67,1.67).
            for (int i = 1; i < bezierCurveToEffect.PointCount - 1; ++i)
            {
                float t = curveEndTime * i / (bezierCurveToEffect.PointCount - 1);
                Vector3 controlPos = startPos + launchVelocity * t + new Vector3(0, -0.5f * gravity * t * t, 0);

                bezierCurveToEffect.Elements[i].Point = startPos + launchVelocity * t + new Vector3(0, -0.5f * gravity * t * t, 0);
                bezierCurveToEffect.Elements[i].PreControlPoint = controlPos - launchVelocity / bezierCurveToEffect.PointCount * 0.5f;
                bezierCurveToEffect.Elements[i].PostControlPoint = controlPos + launchVelocity / bezierCurveToEffect.PointCount * 0.5f;
            }
        } // CreatCurveFromTrajectory
        #endregion
    } // BallisticToBezierCurve
}
