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

        public Color32(int r, int g, int b, int a = 255)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public static readonly Color32 White = new Color32(255, 255, 255);
        public static readonly Color32 Black = new Color32(0, 0, 0);
        public static readonly Color32 Red = new Color32(255, 0, 0);
        public static readonly Color32 Green = new Color32(0, 255, 0);
        public static readonly Color32 Blue = new Color32(0, 0, 255);
        public static readonly Color32 Yellow = new Color32(255, 255, 0);
        public static readonly Color32 Cyan = new Color32(0, 255, 255);

        /// <summary>From 0xAARRGGBB.</summary>
        public static Color32 FromARGB(uint argb)
        {
            return new Color32((int)(argb >> 16) & 0xFF, (int)(argb >> 8) & 0xFF, (int)argb & 0xFF, (int)(argb >> 24) & 0xFF);
        }

        /// <summary>As 0xAARRGGBB.</summary>
        public uint ToARGB()
        {
            return ((uint)A << 24) | ((uint)R << 16) | ((uint)G << 8) | B;
        }

        public Color32 WithAlpha(int a)
        {
            return new Color32(R, G, B, a);
        }

        public bool Equals(Color32 other) { return R == other.R && G == other.G && B == other.B && A == other.A; }
        public override bool Equals(object obj) { return obj is Color32 c && Equals(c); }
        public override int GetHashCode() { return (int)ToARGB(); }
        public static bool operator ==(Color32 a, Color32 b) { return a.Equals(b); }
        public static bool operator !=(Color32 a, Color32 b) { return !a.Equals(b); }
        public override string ToString() { return "#" + ToARGB().ToString("X8"); }
    }
}
