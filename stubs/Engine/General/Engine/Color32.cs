// Stand-in: the engine's 8-bit-per-channel colour.
using System;

namespace Ixtarex.Engine
{
    public partial struct Color32 : IEquatable<Color32>
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        public Color32(byte r, byte g, byte b, byte a) { R = r; G = g; B = b; A = a; }
        public Color32(int r, int g, int b, int a) : this((byte)r, (byte)g, (byte)b, (byte)a) { }
        public Color32(int r, int g, int b) : this((byte)r, (byte)g, (byte)b, (byte)255) { }

        public static readonly Color32 White = new Color32(255, 255, 255, 255);
        public static readonly Color32 Black = new Color32(0, 0, 0, 255);
        public static readonly Color32 Red = new Color32(255, 0, 0, 255);
        public static readonly Color32 Green = new Color32(0, 255, 0, 255);
        public static readonly Color32 Blue = new Color32(0, 0, 255, 255);
        public static readonly Color32 Yellow = new Color32(255, 255, 0, 255);
        public static readonly Color32 Cyan = new Color32(0, 255, 255, 255);
        public static readonly Color32 LightSilver = new Color32(216, 216, 216, 255);
        public static readonly Color32 Transparent = new Color32(0, 0, 0, 0);

        /// <summary>From 0xAARRGGBB.</summary>
        public static Color32 FromARGB(uint argb)
        {
            return new Color32((byte)(argb >> 16), (byte)(argb >> 8), (byte)argb, (byte)(argb >> 24));
        }

        public static Color32 FromARGB(int argb) { return FromARGB(unchecked((uint)argb)); }

        /// <summary>As 0xAARRGGBB.</summary>
        public uint ToARGB() { return ((uint)A << 24) | ((uint)R << 16) | ((uint)G << 8) | B; }

        public Color ToColor() { return new Color(this); }

        public Color32 WithAlpha(byte a) { return new Color32(R, G, B, a); }
        public Color32 WithAlpha(float alpha) { return WithAlpha((byte)System.Math.Round(System.Math.Clamp(alpha, 0f, 1f) * 255)); }

        public static bool operator ==(Color32 a, Color32 b) { return a.R == b.R && a.G == b.G && a.B == b.B && a.A == b.A; }
        public static bool operator !=(Color32 a, Color32 b) { return !(a == b); }

        public bool Equals(Color32 o) { return this == o; }
        public override bool Equals(object obj) { return obj is Color32 c && this == c; }
        public override int GetHashCode() { return (int)ToARGB(); }
        public override string ToString() { return "#" + ToARGB().ToString("X8"); }
    }
}
