// Stand-in: members of the engine's Vector3 (Vectors.cs) that the code also calls; real math.
// +Y is up, +Z is front, +X is right.
using System;

namespace Ixtarex.Engine
{
    public partial struct Vector3
    {
        public Vector3 Clone()
        {
            return this;
        }

        public static readonly Vector3 Up = new Vector3(0, 1, 0);
        public static readonly Vector3 Down = new Vector3(0, -1, 0);
        public static readonly Vector3 Front = new Vector3(0, 0, 1);
        public static readonly Vector3 Forward = Front;
        public static readonly Vector3 Back = new Vector3(0, 0, -1);
        public static readonly Vector3 Right = new Vector3(1, 0, 0);
        public static readonly Vector3 Left = new Vector3(-1, 0, 0);

        public float x { get { return X; } set { X = value; } }
        public float y { get { return Y; } set { Y = value; } }
        public float z { get { return Z; } set { Z = value; } }

        /// <summary>As a point (w = 1) and as a direction (w = 0).</summary>
        public Vector4 XYZ1 { get { return new Vector4(this, 1f); } }
        public Vector4 XYZ0 { get { return new Vector4(this, 0f); } }

        public Vector2 XY() { return new Vector2(X, Y); }

        /// <summary>Each component of v, at least min.</summary>
        public static Vector3 Max(Vector3 v, float min) { return Max(v, new Vector3(min)); }

        public bool IsZero { get { return X == 0f && Y == 0f && Z == 0f; } }
        public float LengthSq { get { return LengthSquared; } }
        public float Magnitude { get { return Length; } }

        public Vector3 GetNormalized() { return Normalized; }
        public void Normalize() { this = Normalized; }
        /// <summary>Keeps the direction and sets the length.</summary>
        public void SetLength(float length) { this = Normalized * length; }
        public static Vector3 Normalize(Vector3 v) { return v.Normalized; }
        public float Dot(Vector3 o) { return Dot(this, o); }
        public float DotProduct(Vector3 o) { return Dot(this, o); }
        public static float DotProduct(Vector3 a, Vector3 b) { return Dot(a, b); }
        public Vector3 Cross(Vector3 o) { return Cross(this, o); }
        public float DistanceSq(Vector3 o) { return (this - o).LengthSquared; }
        public static float DistanceSq(Vector3 a, Vector3 b) { return (a - b).LengthSquared; }
        public Vector3 WithX(float x) { return new Vector3(x, Y, Z); }
        public Vector3 WithY(float y) { return new Vector3(X, y, Z); }
        public Vector3 WithZ(float z) { return new Vector3(X, Y, z); }

        /// <summary>Components picked in another order (swizzles).</summary>
        public Swizzle3 Sizzle { get { return new Swizzle3(this); } }
        public static Vector3 Abs(Vector3 v) { return new Vector3(System.Math.Abs(v.X), System.Math.Abs(v.Y), System.Math.Abs(v.Z)); }

        /// <summary>v mirrored on the plane with the given normal.</summary>
        public static Vector3 Reflect(Vector3 v, Vector3 normal) { return v - 2f * Dot(v, normal) * normal; }

        /// <summary>The squared distance to o in the horizontal (XZ) plane.</summary>
        public float Distance2DSq(Vector3 o) { float dx = X - o.X, dz = Z - o.Z; return dx * dx + dz * dz; }

        /// <summary>The direction turned from a towards b by the fraction t of the angle between them; the length goes linearly.</summary>
        public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
        {
            float la = a.Length, lb = b.Length;
            if (la == 0f || lb == 0f)
                return a + (b - a) * t;
            Vector3 na = a / la, nb = b / lb;
            float angle = na.AngleBetween(nb).Radians;
            float length = la + (lb - la) * t;
            if (angle < 1e-5f)
                return (na + (nb - na) * t).Normalized * length;
            float s = (float)System.Math.Sin(angle);
            Vector3 dir = na * ((float)System.Math.Sin((1f - t) * angle) / s) + nb * ((float)System.Math.Sin(t * angle) / s);
            return dir * length;
        }

        /// <summary>The signed angle that turns from towards to about axis, both taken in the plane normal to axis.</summary>
        public static Angle AngleAroundAxis(Vector3 from, Vector3 to, Vector3 axis)
        {
            Vector3 n = axis.Normalized;
            Vector3 f = from - n * Dot(from, n), t = to - n * Dot(to, n);
            return Angle.FromRadians((float)System.Math.Atan2(Dot(Cross(f, t), n), Dot(f, t)));
        }

        /// <summary>The unsigned angle between this and o.</summary>
        public Angle AngleBetween(Vector3 o)
        {
            float d = Dot(Normalized, o.Normalized);
            return Angle.FromRadians((float)System.Math.Acos(System.Math.Max(-1f, System.Math.Min(1f, d))));
        }
    }

    /// <summary>The swizzles of a Vector3: its components picked in the order named.</summary>
    public readonly struct Swizzle3
    {
        private readonly Vector3 v;
        public Swizzle3(Vector3 v) { this.v = v; }
        public Vector2 XZ { get { return new Vector2(v.X, v.Z); } }
        public Vector3 XXZ { get { return new Vector3(v.X, v.X, v.Z); } }
    }
}
