// Stand-in: the engine's axis-aligned 3D box, real math.
using System;

namespace Ixtarex.Engine
{
    public partial struct AxisBox3 : IEquatable<AxisBox3>
    {
        public Vector3 MinEdge;
        public Vector3 MaxEdge;

        public AxisBox3(Vector3 minEdge, Vector3 maxEdge)
        {
            MinEdge = minEdge;
            MaxEdge = maxEdge;
        }

        /// <summary>A box that holds nothing; adding a point to it gives that point.</summary>
        public static readonly AxisBox3 Empty = new AxisBox3(new Vector3(float.MaxValue), new Vector3(float.MinValue));

        public static AxisBox3 FromPoint(Vector3 p) { return new AxisBox3(p, p); }

        /// <summary>The box centred on p whose sides are size long.</summary>
        public static AxisBox3 FromPointSize(Vector3 p, float size) { return FromPointSize(p, new Vector3(size)); }
        public static AxisBox3 FromPointSize(Vector3 p, Vector3 size) { return new AxisBox3(p - size * 0.5f, p + size * 0.5f); }

        public bool IsEmpty { get { return MinEdge.X > MaxEdge.X || MinEdge.Y > MaxEdge.Y || MinEdge.Z > MaxEdge.Z; } }
        public Vector3 Center { get { return (MinEdge + MaxEdge) * 0.5f; } }

        /// <summary>The box's size along each axis.</summary>
        public Vector3 Extent { get { return MaxEdge - MinEdge; } }

        public bool Contains(Vector3 p)
        {
            return p.X >= MinEdge.X && p.Y >= MinEdge.Y && p.Z >= MinEdge.Z && p.X <= MaxEdge.X && p.Y <= MaxEdge.Y && p.Z <= MaxEdge.Z;
        }

        public AxisBox3 Add(Vector3 p) { return new AxisBox3(Vector3.Min(MinEdge, p), Vector3.Max(MaxEdge, p)); }
        public AxisBox3 Add(AxisBox3 b) { return b.IsEmpty ? this : Add(b.MinEdge).Add(b.MaxEdge); }

        public static bool operator ==(AxisBox3 a, AxisBox3 b) { return a.MinEdge == b.MinEdge && a.MaxEdge == b.MaxEdge; }
        public static bool operator !=(AxisBox3 a, AxisBox3 b) { return !(a == b); }

        public bool Equals(AxisBox3 o) { return this == o; }
        public override bool Equals(object obj) { return obj is AxisBox3 b && this == b; }
        public override int GetHashCode() { return HashCode.Combine(MinEdge, MaxEdge); }
        public override string ToString() { return "[" + MinEdge + " - " + MaxEdge + "]"; }
    }
}
