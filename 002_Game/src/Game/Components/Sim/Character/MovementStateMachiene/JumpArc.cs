/*
 * Models a jump as a curve with constant gravity on Y and a constant sideways acceleration on X
 * and Z, all relative to the start point. Flight time, launch velocity and arc length are derived
 * so that the curve reaches a given offset exactly at its end.
 */
using Ixtarex.Engine;
using System;

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public class JumpArc
    {
        public static Vector2 RotateArcPos(float x, float z, Vector3 pathDir)
        {
            // Rotates the path-local offset by the path's heading in the XZ plane. For a path
            // along +Z, an offset of (1, 0) becomes (0, 1).
            float angle = (float)Math.Atan2(pathDir.Z, pathDir.X);
            return new Vector2((float)Math.Cos(angle) * x - (float)Math.Sin(angle) * z, (float)Math.Sin(angle) * x + (float)Math.Cos(angle) * z);
        }

        public static Vector3 TimeToPosition(float t, float g, Vector3 initialVelocity, Vector2 arcPos)
        {
            return new Vector3(t * initialVelocity.X + 0.5f * arcPos.X * t * t, initialVelocity.Y * t + 0.5f * g * t * t, t * initialVelocity.Z + 0.5f * arcPos.Y * t * t);
        }

        public static Vector3 GetJumpVelocity(Vector3 d, float g, float t, Vector2 a)
        {
            return new Vector3
            { // vo = (d- 0.5*a*t*t - 0.5*g*t*t )/t
                X = d.X / t - 0.5f * a.X * t,
                Z = d.Z / t - 0.5f * a.Y * t,
                Y = (d.Y -0.5f * g*t*t)/t
            };
        }

        public static float GetJumpTime(float h, float g)
        {
            // Gives the time to rise to h and fall back to the starting height; g must be negative
            // for the square root to be real.
            return (float)Math.Sqrt(h / (-0.5f * g)) * 2f;
        }

        public static float GetArcLength(float g, Vector3 initialVelocity, float totalTime, Vector2 arcPos)
        {
            // Sums five straight chords from the start point, so the result never exceeds the true
            // length of the curve.
            int iterations = 5;
            float sum = 0;

            Vector3 prevPoint = Vector3.Zero;
            for (int i = 1; i <= iterations; i++)
            {
                var point = JumpArc.TimeToPosition((i) * totalTime / iterations, g, initialVelocity, arcPos);
                sum += Vector3.Distance(prevPoint, point);
                prevPoint = point;
            }

            return sum;
        }
    }
}
