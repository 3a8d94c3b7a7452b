// Stand-in: the engine's scalar math helpers, real math (single precision).
using System;

namespace Ixtarex.Engine
{
    public static partial class GameMath
    {
        public const float Pi = (float)System.Math.PI;

        public static float Min(float a, float b) { return a < b ? a : b; }
        public static int Min(int a, int b) { return a < b ? a : b; }
        public static float Min(float a, float b, float c) { return Min(Min(a, b), c); }
        public static float Max(float a, float b) { return a > b ? a : b; }
        public static float Min(float a, float b, params float[] rest) { foreach (var x in rest) b = Min(b, x); return Min(a, b); }
        public static float Max(float a, float b, params float[] rest) { foreach (var x in rest) b = Max(b, x); return Max(a, b); }
        public static float Sin(Angle a) { return a.Sin; }
        public static float Cos(Angle a) { return a.Cos; }
        public static float Tan(Angle a) { return (float)System.Math.Tan(a.Radians); }
        public static int Max(int a, int b) { return a > b ? a : b; }
        public static float Abs(float a) { return System.Math.Abs(a); }
        public static int Abs(int a) { return System.Math.Abs(a); }
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
        public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * t; }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
        public static float LerpClamped(float a, float b, float t) { return Lerp(a, b, Clamp01(t)); }
        public static float Pow2(float a) { return a * a; }
        public static float PowE(float a) { return (float)System.Math.Exp(a); }
        public static float Sqrt(float a) { return (float)System.Math.Sqrt(a); }
        public static float Sin(float a) { return (float)System.Math.Sin(a); }
        public static float Cos(float a) { return (float)System.Math.Cos(a); }
        public static float Tan(float a) { return (float)System.Math.Tan(a); }
        public static Angle Atan(float a) { return Angle.FromRadians((float)System.Math.Atan(a)); }
        public static Angle Acos(float a) { return Angle.FromRadians((float)System.Math.Acos(Clamp(a, -1f, 1f))); }
        public static Angle Atan2(float y, float x) { return new Angle((float)System.Math.Atan2(y, x)); }
        public static float Sign(float a) { return System.Math.Sign(a); }
        public static int FloorInt(float a) { return (int)System.Math.Floor(a); }
        public static int CeilInt(float a) { return (int)System.Math.Ceiling(a); }
        public static int RoundInt(float a) { return (int)System.Math.Round(a); }

        /// <summary>True when a and b differ by no more than epsilon.</summary>
        public static bool FPEqual(float a, float b, float epsilon = 1e-5f) { return System.Math.Abs(a - b) <= epsilon; }

        public static float SmoothDamp(float current, float target, ref float velocity, Time smoothTime, Time deltaTime)
        {
            return SmoothDamp(current, target, ref velocity, smoothTime.Seconds, deltaTime.Seconds);
        }

        /// <summary>Moves current towards target like a critically damped spring reaching it in about smoothTime.</summary>
        public static float SmoothDamp(float current, float target, ref float velocity, float smoothTime, float deltaTime)
        {
            smoothTime = System.Math.Max(0.0001f, smoothTime);
            float omega = 2f / smoothTime;
            float x = omega * deltaTime;
            float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
            float change = current - target;
            float temp = (velocity + omega * change) * deltaTime;
            velocity = (velocity - omega * temp) * exp;
            float result = target + (change + temp) * exp;
            if ((target - current > 0f) == (result > target))
            {
                result = target;
                velocity = 0f;
            }
            return result;
        }
    }
}
