// Stand-in: members of the engine's Vector2 (Vectors.cs) that the code also calls; real math.
using System;

namespace Ixtarex.Engine
{
    public partial struct Vector2
    {
        public static readonly Vector2 Up = new Vector2(0, 1);
        public static readonly Vector2 Down = new Vector2(0, -1);
        public static readonly Vector2 Left = new Vector2(-1, 0);
        public static readonly Vector2 Right = new Vector2(1, 0);

        public static readonly Vector2 Unit = new Vector2(1, 1);

        /// <summary>Components picked in another order (swizzles).</summary>
        public Swizzle2 Sizzle { get { return new Swizzle2(this); } }

        public float x { get { return X; } set { X = value; } }
        public float y { get { return Y; } set { Y = value; } }

        public bool IsZero { get { return X == 0f && Y == 0f; } }
        public float LengthSq { get { return LengthSquared; } }
        public float SqrMagnitude { get { return LengthSquared; } }
        public float Magnitude { get { return Length; } }

        public Vector2 GetNormalized() { return Normalized; }
        public void Normalize() { this = Normalized; }
        public float DistanceSq(Vector2 o) { return (this - o).LengthSquared; }
        public float Distance(Vector2 o) { return (this - o).Length; }

        /// <summary>Scales this to the given length, keeping its direction.</summary>
        public void SetLength(float length) { this = Normalized * length; }

        /// <summary>v turned counter-clockwise by angle.</summary>
        public static Vector2 Rotate(Vector2 v, Angle angle)
        {
            float c = angle.Cos, s = angle.Sin;
            return new Vector2(v.X * c - v.Y * s, v.X * s + v.Y * c);
        }

        /// <summary>The signed angle that turns this towards o.</summary>
        public Angle AngleBetween(Vector2 o)
        {
            return Angle.FromRadians((float)System.Math.Atan2(X * o.Y - Y * o.X, X * o.X + Y * o.Y));
        }

        public Angle AngleBetweenUnit(Vector2 o) { return AngleBetween(o); }
    }

    /// <summary>The swizzles of a Vector2: its components picked in the order named.</summary>
    public readonly struct Swizzle2
    {
        private readonly Vector2 v;
        public Swizzle2(Vector2 v) { this.v = v; }
        public Vector3 XXY { get { return new Vector3(v.X, v.X, v.Y); } }
    }
}
