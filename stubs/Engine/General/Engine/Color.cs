// Stand-in: the engine's floating point colour (components 0..1), real math.
using System;

namespace Ixtarex.Engine
{
    public partial struct Color : IEquatable<Color>
    {
        public float R;
        public float G;
        public float B;
        public float A;

        public Color(float r, float g, float b, float a) { R = r; G = g; B = b; A = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float v) : this(v, v, v, 1f) { }
        public Color(Color32 c) : this(c.R / 255f, c.G / 255f, c.B / 255f, c.A / 255f) { }
        public Color(Vector4 v) : this(v.X, v.Y, v.Z, v.W) { }

        public static readonly Color White = new Color(1, 1, 1, 1);
        public static readonly Color Black = new Color(0, 0, 0, 1);
        public static readonly Color Red = new Color(1, 0, 0, 1);
        public static readonly Color Green = new Color(0, 1, 0, 1);
        public static readonly Color Blue = new Color(0, 0, 1, 1);
        public static readonly Color Cyan = new Color(0, 1, 1, 1);
        public static readonly Color Transparent = new Color(0, 0, 0, 0);

        /// <summary>a blended towards b by t.</summary>
        public static Color Mix(Color a, Color b, float t)
        {
            return new Color(a.R + (b.R - a.R) * t, a.G + (b.G - a.G) * t, a.B + (b.B - a.B) * t, a.A + (b.A - a.A) * t);
        }

        /// <summary>True when every component is a finite number.</summary>
        public bool valid { get { return float.IsFinite(R) && float.IsFinite(G) && float.IsFinite(B) && float.IsFinite(A); } }

        public Color Clone() { return this; }

        public static Color operator *(Color c, float f) { return new Color(c.R * f, c.G * f, c.B * f, c.A * f); }
        public static Color operator *(float f, Color c) { return c * f; }
        public static Color operator *(Color a, Color b) { return new Color(a.R * b.R, a.G * b.G, a.B * b.B, a.A * b.A); }
        public static Color operator +(Color a, Color b) { return new Color(a.R + b.R, a.G + b.G, a.B + b.B, a.A + b.A); }
        public static bool operator ==(Color a, Color b) { return a.R == b.R && a.G == b.G && a.B == b.B && a.A == b.A; }
        public static bool operator !=(Color a, Color b) { return !(a == b); }

        /// <summary>Packed as 0xAARRGGBB.</summary>
        public static explicit operator uint(Color c) { return new Color32(ToByte(c.R), ToByte(c.G), ToByte(c.B), ToByte(c.A)).ToARGB(); }

        private static byte ToByte(float v) { return (byte)System.Math.Round(System.Math.Max(0f, System.Math.Min(1f, v)) * 255f); }

        public bool Equals(Color o) { return this == o; }
        public override bool Equals(object obj) { return obj is Color c && this == c; }
        public override int GetHashCode() { return HashCode.Combine(R, G, B, A); }
        public override string ToString() { return "(" + R + ", " + G + ", " + B + ", " + A + ")"; }
    }
}
