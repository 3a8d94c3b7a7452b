/*
 * Builds a two-point cubic Bezier curve that traces a projectile's arc from a start position,
 * launch velocity and gravity up to a chosen time. The Test verb passes the component's world
 * position and settings to the static builder, which overwrites the elements of the target curve.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using SharedComponents.Sequencer;
using SharedComponents.PropertyDrawers;

namespace SharedComponents.Component
{
    public class BallisticToBezierCurve : Ixtarex.Engine.Component
    {
        public float Gravity {get;set;} = 10;
        public float EndTime { get; set; } = 3;
        public BezierCurve CurveToChange{ get; set; }
        public Vector3 LaunchVelocity{ get; set; }

        [Verb]
        public void Test()
        {
            CreatCurveFromTrajectory(GameObject.WorldPosition, LaunchVelocity, Gravity, EndTime, CurveToChange);
        }

        /// <summary>
        /// Y is computed as startY + vY*t + 0.5*gravity*t², so gravity is added and its sign sets
        /// the direction of the pull. X and Z move linearly.
        /// </summary>
        public static void  CreatCurveFromTrajectory(Vector3 startPos, Vector3 launchVelocity, float gravity, float curveEndTime, BezierCurve bezierCurveToEffect)
        {
            // creat start beizer curve
            Vector3 startPointBeizerCurve = startPos;
            // creat end position of curvePath
            Vector3 endPointBeizerCurve = startPos + launchVelocity * (curveEndTime);
            endPointBeizerCurve.Y = startPos.Y +
                (0.5f * gravity * GameMath.Pow2(curveEndTime)) + (launchVelocity.Y * (curveEndTime));

            // Calculate Velocity
            Vector3 velocityatEndPos = new Vector3(launchVelocity.X, launchVelocity.Y + (gravity * (curveEndTime)), launchVelocity.Z);
            // This is where the start tangent meets the end tangent. For this arc it reduces to
            // curveEndTime/2, so 3 gives 1.5. The denominator is -gravity*curveEndTime, so it is
            // zero when either value is zero.
            float CrossPointTime = (endPointBeizerCurve.Y + (-velocityatEndPos.Y * (curveEndTime)) - startPointBeizerCurve.Y) / (launchVelocity.Y - velocityatEndPos.Y);
            // Calulate Cross Pos
            Vector3 BeizerCrossPos = startPointBeizerCurve + launchVelocity * (CrossPointTime);

            // A quadratic with control point BeizerCrossPos is raised to a cubic. Each handle sits
            // two thirds of the way from its end point toward that control point, which keeps the
            // same parabola.
            Vector3 PreCubePos = startPointBeizerCurve + 0.666666667f * (BeizerCrossPos - startPointBeizerCurve);
            Vector3 PostCubePos = endPointBeizerCurve + 0.666666667f * (BeizerCrossPos - endPointBeizerCurve);

            // Any existing elements are discarded.
            bezierCurveToEffect.Elements = new System.Collections.Generic.List<BezierCurveElement>()
                {   /* First Curp */
                    new BezierCurveElement(startPointBeizerCurve,startPointBeizerCurve,PreCubePos,BezierCurveElementMode.PostControlPointOnly)
                    /* Second Curp */
                ,    new BezierCurveElement(PostCubePos,endPointBeizerCurve,endPointBeizerCurve,BezierCurveElementMode.PreControlPointOnly)                                     };
        }
    }
}
