// Stand-in: the engine's math helper classes that the render-side components call (real math),
// and the renderer's global switches.
using System;
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
    public static class MathHelper
    {
        public const float TwoPi = (float)(2.0 * System.Math.PI);

        public static float Log(float x) { return (float)System.Math.Log(x); }
        public static float Sqrt(float x) { return (float)System.Math.Sqrt(x); }
        public static float Exp(float x) { return (float)System.Math.Exp(x); }
        public static float Clamp01(float x) { return x < 0f ? 0f : x > 1f ? 1f : x; }
    }

    public static class SMath
    {
        public const float TWO_PI = (float)(2.0 * System.Math.PI);

        public static float Pow(float x, float y) { return (float)System.Math.Pow(x, y); }
        public static float Floor(float x) { return (float)System.Math.Floor(x); }
        public static float Log(float x, float newBase) { return (float)System.Math.Log(x, newBase); }
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
    }

    public static class MathD
    {
        public static double Exp(double x) { return System.Math.Exp(x); }
    }

    /// <summary>The renderer's global settings, for the device the program runs on.</summary>
    public static class Globals
    {
        /// <summary>Extra blur radius, in texels, of the first bloom level (X) and the later ones (Y).</summary>
        public static float BufferOffsetX;
        public static float BufferOffsetY;

        /// <summary>True where texture V runs the same way as screen Y.</summary>
        public static bool TextureDirectionUv = true;

        public static PixelFormat WideFloatFormat = PixelFormat.Rgba32F;

        public static bool LowRenderTargetQuality;

        /// <summary>How many list rows the UI has created (a plain counter).</summary>
        public static int createdCount;

        /// <summary>The depth-buffer parameters of the 3D camera; null while there is none.</summary>
        public static ZBufferSwitch ZBufferSwitch2D3D;
    }

    /// <summary>How depth values map to distance.</summary>
    public class ZBufferSwitch
    {
        public Vector2 reciprocal;
    }
}
