// Stand-in: the engine's angle value (radians inside), real math.
using System;

namespace Ixtarex.Engine
{
    public partial struct Angle : IEquatable<Angle>, IComparable<Angle>
    {
        private const float DegToRad = (float)(System.Math.PI / 180.0);

        private readonly float radians;

        public Angle(float radians) { this.radians = radians; }

        public static readonly Angle Zero = new Angle(0f);
        public static readonly Angle Pi = new Angle((float)System.Math.PI);
        public static readonly Angle Tau = new Angle((float)(2.0 * System.Math.PI));

        public float Radians { get { return radians; } }
        public float Degrees { get { return radians / DegToRad; } }
        public float Deg { get { return Degrees; } }
        public float Sin { get { return (float)System.Math.Sin(radians); } }
        public float Cos { get { return (float)System.Math.Cos(radians); } }

        public static Angle FromRadians(float r) { return new Angle(r); }
        public static Angle FromDegrees(float d) { return new Angle(d * DegToRad); }
        public static Angle FromDeg(float d) { return FromDegrees(d); }
        public static Angle Lerp(Angle a, Angle b, float t) { return new Angle(a.radians + (b.radians - a.radians) * t); }
        public static Angle Min(Angle a, Angle b) { return a.radians <= b.radians ? a : b; }
        public static Angle Max(Angle a, Angle b) { return a.radians >= b.radians ? a : b; }

        /// <summary>The angle of v from the X axis, counter-clockwise.</summary>
        public static Angle VectorToAngle2D(Vector2 v) { return new Angle((float)System.Math.Atan2(v.Y, v.X)); }

        public float ToDeg() { return Degrees; }
        public float ToRadians() { return radians; }
        public double ToDouble() { return radians; }

        public static Angle operator +(Angle a, Angle b) { return new Angle(a.radians + b.radians); }
        public static Angle operator -(Angle a, Angle b) { return new Angle(a.radians - b.radians); }
        public static Angle operator -(Angle a) { return new Angle(-a.radians); }
        public static Angle operator *(Angle a, float f) { return new Angle(a.radians * f); }
        public static Angle operator *(float f, Angle a) { return new Angle(a.radians * f); }
        public static Angle operator /(Angle a, float f) { return new Angle(a.radians / f); }
        public static float operator /(Angle a, Angle b) { return a.radians / b.radians; }
        public static bool operator ==(Angle a, Angle b) { return a.radians == b.radians; }
        public static bool operator !=(Angle a, Angle b) { return a.radians != b.radians; }
        public static bool operator <(Angle a, Angle b) { return a.radians < b.radians; }
        public static bool operator >(Angle a, Angle b) { return a.radians > b.radians; }
        public static bool operator <=(Angle a, Angle b) { return a.radians <= b.radians; }
        public static bool operator >=(Angle a, Angle b) { return a.radians >= b.radians; }

        public int CompareTo(Angle other) { return radians.CompareTo(other.radians); }
        public bool Equals(Angle other) { return radians == other.radians; }
        public override bool Equals(object obj) { return obj is Angle a && Equals(a); }
        public override int GetHashCode() { return radians.GetHashCode(); }
        public override string ToString() { return Degrees + "°"; }
    }
}
