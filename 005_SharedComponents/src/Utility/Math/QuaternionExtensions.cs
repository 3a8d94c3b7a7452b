/*
 * Fills a quaternion from Euler angles in degrees: pitch about X, yaw about Y, roll about Z.
 */
using System;
using Ixtarex.Engine;

namespace SharedComponents.Utility.Math
{
    public static class QuaternionExtensions
    {
        public static void FromEulerDegrees(this Quaternion target, Vector3 degrees)
        {
            const float deg2Rads = (float)(System.Math.PI / 180.0);

            // The % operator keeps the sign, so each angle stays in (-360, 360).
            float clampedPitch = degrees.X % 360.0f;
            float clampedYaw = degrees.Y % 360.0f;
            float clampedRoll = degrees.Z % 360.0f;

            // The half angles are used because a quaternion encodes half the rotation angle.
            float sinPitch = (float)System.Math.Sin(clampedPitch * 0.5f * deg2Rads);
            float cosPitch = (float)System.Math.Cos(clampedPitch * 0.5f * deg2Rads);
            float sinYaw = (float)System.Math.Sin(clampedYaw * 0.5f * deg2Rads);
            float cosYaw = (float)System.Math.Cos(clampedYaw * 0.5f * deg2Rads);
            float sinRoll = (float)System.Math.Sin(clampedRoll * 0.5f * deg2Rads);
            float cosRoll = (float)System.Math.Cos(clampedRoll * 0.5f * deg2Rads);

            // For example, (0, 90, 0) gives half-angle 45° for yaw, so W ≈ 0.707, Y ≈ 0.707, and X
            // = Z = 0.
            target.W = cosYaw * cosPitch * cosRoll + sinYaw * sinPitch * sinRoll;
            target.X = cosYaw * sinPitch * cosRoll + sinYaw * cosPitch * sinRoll;
            target.Y = sinYaw * cosPitch * cosRoll - cosYaw * sinPitch * sinRoll;
            target.Z = cosYaw * cosPitch * sinRoll - sinYaw * sinPitch * cosRoll;
        }
    }
}
