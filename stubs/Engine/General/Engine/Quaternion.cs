// Stand-in: the engine's rotation quaternion, real math. Yaw turns about Y, pitch about X, roll
// about Z; the identity looks along +Z (Vector3.Front) with +Y up.
using System;

namespace Ixtarex.Engine
{
    public partial struct Quaternion : IEquatable<Quaternion>
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        public Quaternion(float x, float y, float z, float w) { X = x; Y = y; Z = z; W = w; }

        public static readonly Quaternion Identity = new Quaternion(0, 0, 0, 1);

        public static Quaternion AxisAngle(Vector3 axis, float radians)
        {
            var n = axis.Normalized;
            float s = (float)System.Math.Sin(radians * 0.5f);
            return new Quaternion(n.X * s, n.Y * s, n.Z * s, (float)System.Math.Cos(radians * 0.5f));
        }

        public static Quaternion FromAngleAxis(Angle angle, Vector3 axis) { return AxisAngle(axis, angle.Radians); }
        public static Quaternion FromAxisAndAngleDegrees(Vector3 axis, float degrees) { return AxisAngle(axis, Angle.FromDegrees(degrees).Radians); }

        /// <summary>Roll about Z first, then pitch about X, then yaw about Y (radians).</summary>
        public static Quaternion FromYawPitchRoll(float yaw, float pitch, float roll)
        {
            return AxisAngle(Vector3.UnitY, yaw) * AxisAngle(Vector3.UnitX, pitch) * AxisAngle(Vector3.UnitZ, roll);
        }

        public static Quaternion FromYawPitchRoll(Angle yaw, Angle pitch, Angle roll) { return FromYawPitchRoll(yaw.Radians, pitch.Radians, roll.Radians); }
        public static Quaternion FromYawPitch(Angle yaw, Angle pitch) { return FromYawPitchRoll(yaw.Radians, pitch.Radians, 0f); }

        /// <summary>From Euler angles about X, Y and Z.</summary>
        public static Quaternion FromEuler(Angle x, Angle y, Angle z) { return FromYawPitchRoll(y.Radians, x.Radians, z.Radians); }
        public static Quaternion FromEulerDeg(Vector3 degrees) { return Euler(degrees); }
        public static Quaternion Euler(Vector3 degrees) { return Euler(degrees.X, degrees.Y, degrees.Z); }
        public static Quaternion Euler(float x, float y, float z) { return FromEuler(Angle.FromDegrees(x), Angle.FromDegrees(y), Angle.FromDegrees(z)); }

        /// <summary>The rotation that turns +Z to forward with +Y as near to up as it can.</summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 up)
        {
            var f = forward.Normalized;
            if (f.LengthSquared == 0f)
                return Identity;
            var r = Vector3.Cross(up, f).Normalized;
            if (r.LengthSquared == 0f)
                return FromToRotation(Vector3.UnitZ, f);
            var u = Vector3.Cross(f, r);
            return FromBasis(r, u, f);
        }

        public static Quaternion LookRotation(Vector3 forward) { return LookRotation(forward, Vector3.UnitY); }

        private static Quaternion FromBasis(Vector3 r, Vector3 u, Vector3 f)
        {
            float m00 = r.X, m10 = r.Y, m20 = r.Z;
            float m01 = u.X, m11 = u.Y, m21 = u.Z;
            float m02 = f.X, m12 = f.Y, m22 = f.Z;
            float trace = m00 + m11 + m22;
            Quaternion q;
            if (trace > 0f)
            {
                float s = (float)System.Math.Sqrt(trace + 1f) * 2f;
                q = new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, 0.25f * s);
            }
            else if (m00 > m11 && m00 > m22)
            {
                float s = (float)System.Math.Sqrt(1f + m00 - m11 - m22) * 2f;
                q = new Quaternion(0.25f * s, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s);
            }
            else if (m11 > m22)
            {
                float s = (float)System.Math.Sqrt(1f + m11 - m00 - m22) * 2f;
                q = new Quaternion((m01 + m10) / s, 0.25f * s, (m12 + m21) / s, (m02 - m20) / s);
            }
            else
            {
                float s = (float)System.Math.Sqrt(1f + m22 - m00 - m11) * 2f;
                q = new Quaternion((m02 + m20) / s, (m12 + m21) / s, 0.25f * s, (m10 - m01) / s);
            }
            return Normalize(q);
        }

        /// <summary>The shortest rotation that turns direction from to direction to.</summary>
        public static Quaternion FromToRotation(Vector3 from, Vector3 to)
        {
            var a = from.Normalized;
            var b = to.Normalized;
            float d = Vector3.Dot(a, b);
            if (d >= 1f - 1e-6f)
                return Identity;
            if (d <= -1f + 1e-6f)
            {
                var axis = Vector3.Cross(Vector3.UnitX, a);
                if (axis.LengthSquared < 1e-6f)
                    axis = Vector3.Cross(Vector3.UnitY, a);
                return AxisAngle(axis, (float)System.Math.PI);
            }
            var c = Vector3.Cross(a, b);
            return Normalize(new Quaternion(c.X, c.Y, c.Z, 1f + d));
        }

        public static Quaternion RotationFromUpTo(Vector3 up, Vector3 to) { return FromToRotation(up, to); }

        public static float Dot(Quaternion a, Quaternion b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W; }

        public static Quaternion Normalize(Quaternion q)
        {
            float l = (float)System.Math.Sqrt(Dot(q, q));
            return l > 0f ? new Quaternion(q.X / l, q.Y / l, q.Z / l, q.W / l) : Identity;
        }

        /// <summary>The angle of the rotation that turns a into b.</summary>
        public static Angle AngleBetween(Angle a, Angle b) { return b - a; }

        public static Angle AngleBetween(Quaternion a, Quaternion b)
        {
            float d = System.Math.Min(1f, System.Math.Abs(Dot(Normalize(a), Normalize(b))));
            return Angle.FromRadians(2f * (float)System.Math.Acos(d));
        }

        public static Quaternion SlerpUnclamped(Quaternion a, Quaternion b, float t)
        {
            float d = Dot(a, b);
            if (d < 0f)
            {
                b = new Quaternion(-b.X, -b.Y, -b.Z, -b.W);
                d = -d;
            }
            if (d > 0.9995f)
                return Normalize(new Quaternion(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t, a.W + (b.W - a.W) * t));
            float theta = (float)System.Math.Acos(d);
            float sin = (float)System.Math.Sin(theta);
            float wa = (float)System.Math.Sin((1f - t) * theta) / sin;
            float wb = (float)System.Math.Sin(t * theta) / sin;
            return new Quaternion(a.X * wa + b.X * wb, a.Y * wa + b.Y * wb, a.Z * wa + b.Z * wb, a.W * wa + b.W * wb);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return SlerpUnclamped(a, b, System.Math.Max(0f, System.Math.Min(1f, t))); }

        public Quaternion Slerp(Quaternion to, float t) { return Slerp(this, to, t); }

        /// <summary>Turns from towards to by at most maxDelta.</summary>
        public static Quaternion RotateTowards(Quaternion from, Quaternion to, Angle maxDelta)
        {
            float angle = AngleBetween(from, to).Radians;
            if (angle <= maxDelta.Radians || angle == 0f)
                return to;
            return SlerpUnclamped(from, to, maxDelta.Radians / angle);
        }

        public Quaternion Inverse()
        {
            float n = Dot(this, this);
            return n > 0f ? new Quaternion(-X / n, -Y / n, -Z / n, W / n) : Identity;
        }

        /// <summary>This rotation turned further by degrees about axis.</summary>
        public Quaternion GetRotatedByDeg(Vector3 axis, float degrees) { return FromAxisAndAngleDegrees(axis, degrees) * this; }

        /// <summary>Euler angles in radians (pitch about X, yaw about Y, roll about Z), the inverse of FromEuler.</summary>
        public Vector3 EuleurRad
        {
            get
            {
                float sinPitch = 2f * (W * X - Y * Z);
                float pitch = System.Math.Abs(sinPitch) >= 1f ? (float)System.Math.CopySign(System.Math.PI / 2, sinPitch) : (float)System.Math.Asin(sinPitch);
                float yaw = (float)System.Math.Atan2(2f * (W * Y + X * Z), 1f - 2f * (X * X + Y * Y));
                float roll = (float)System.Math.Atan2(2f * (W * Z + X * Y), 1f - 2f * (X * X + Z * Z));
                return new Vector3(pitch, yaw, roll);
            }
        }

        /// <summary>The yaw (about Y) and pitch (about X) of this rotation, the inverse of FromYawPitch.</summary>
        public void ToYawPitch(out Angle yaw, out Angle pitch)
        {
            var e = EuleurRad;
            yaw = Angle.FromRadians(e.Y);
            pitch = Angle.FromRadians(e.X);
        }

        /// <summary>Euler angles in degrees.</summary>
        public Vector3 EulerAngles { get { return EuleurRad * (float)(180.0 / System.Math.PI); } }
        public Vector3 ToEulerDeg() { return EulerAngles; }
        public Vector3 ToEulerRad() { return EuleurRad; }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.W * b.X + a.X * b.W + a.Y * b.Z - a.Z * b.Y,
                a.W * b.Y - a.X * b.Z + a.Y * b.W + a.Z * b.X,
                a.W * b.Z + a.X * b.Y - a.Y * b.X + a.Z * b.W,
                a.W * b.W - a.X * b.X - a.Y * b.Y - a.Z * b.Z);
        }

        /// <summary>v rotated by q.</summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.X, q.Y, q.Z);
            var t = 2f * Vector3.Cross(u, v);
            return v + q.W * t + Vector3.Cross(u, t);
        }

        public static bool operator ==(Quaternion a, Quaternion b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W; }
        public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }

        public bool Equals(Quaternion o) { return this == o; }
        public override bool Equals(object obj) { return obj is Quaternion q && this == q; }
        public override int GetHashCode() { return HashCode.Combine(X, Y, Z, W); }
        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ", " + W + ")"; }
    }
}
