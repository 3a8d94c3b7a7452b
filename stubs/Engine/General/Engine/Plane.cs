// Stand-in: the engine's plane, the points p with Dot(Normal, p) + D = 0; real math.
using System;

namespace Ixtarex.Engine
{
    public partial struct Plane : IEquatable<Plane>
    {
        public Vector3 Normal;
        public float D;

        public Plane(float a, float b, float c, float d)
        {
            Normal = new Vector3(a, b, c);
            D = d;
        }

        public Plane(Vector3 normal, float d)
        {
            Normal = normal;
            D = d;
        }

        /// <summary>The plane through point with the given normal.</summary>
        public Plane(Vector3 point, Vector3 normal)
        {
            Normal = normal.Normalized;
            D = -Vector3.Dot(Normal, point);
        }

        /// <summary>The plane through three points, its normal by the right-hand rule a, b, c.</summary>
        public Plane(Vector3 a, Vector3 b, Vector3 c) : this(a, Vector3.Cross(b - a, c - a)) { }

        public static Plane FromPointNormal(Vector3 point, Vector3 normal) { return new Plane(point, normal); }

        /// <summary>The point of the plane nearest the origin.</summary>
        public Vector3 PlaneCoord { get { return Normal * (-D / Normal.LengthSquared); } }

        public float SignedDistanceToPoint(Vector3 p) { return (Vector3.Dot(Normal, p) + D) / Normal.Length; }

        public Vector3 NearestPointOnPlane(Vector3 p) { return p - Normal.Normalized * SignedDistanceToPoint(p); }

        /// <summary>Where the line through the segment meets the plane; the segment's start when it runs parallel.</summary>
        public Vector3 IntersectWithLine(Line3 line)
        {
            float denom = Vector3.Dot(Normal, line.Direction);
            if (denom == 0f)
                return line.Start;
            float t = -(Vector3.Dot(Normal, line.Start) + D) / denom;
            return line.Start + line.Direction * t;
        }

        public bool Equals(Plane o) { return Normal == o.Normal && D == o.D; }
        public override bool Equals(object obj) { return obj is Plane p && Equals(p); }
        public override int GetHashCode() { return HashCode.Combine(Normal, D); }
    }
}
