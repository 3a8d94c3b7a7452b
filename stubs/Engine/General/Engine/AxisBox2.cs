// Stand-in: the engine's axis-aligned 2D box, from its centre and half extents; real math.
using System;

namespace Ixtarex.Engine
{
    public partial struct AxisBox2 : IEquatable<AxisBox2>
    {
        public Vector2 minVerts;
        public Vector2 maxVerts;

        public AxisBox2(Vector2 center, Vector2 extents)
        {
            minVerts = center - extents;
            maxVerts = center + extents;
        }

        public Vector2 Center { get { return (minVerts + maxVerts) * 0.5f; } }
        public Vector2 Extents { get { return (maxVerts - minVerts) * 0.5f; } }

        public bool Contains(Vector2 p) { return p.X >= minVerts.X && p.Y >= minVerts.Y && p.X <= maxVerts.X && p.Y <= maxVerts.Y; }

        public bool Equals(AxisBox2 o) { return minVerts == o.minVerts && maxVerts == o.maxVerts; }
        public override bool Equals(object obj) { return obj is AxisBox2 b && Equals(b); }
        public override int GetHashCode() { return HashCode.Combine(minVerts, maxVerts); }
    }
}
