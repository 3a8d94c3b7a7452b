// Stand-in: the engine's 3D line segment from Start to End.
using System;

namespace Ixtarex.Engine
{
    public partial struct Line3 : IEquatable<Line3>
    {
        public Vector3 Start;
        public Vector3 End;

        public Line3(Vector3 start, Vector3 end)
        {
            Start = start;
            End = end;
        }

        public static Line3 FromPoints(Vector3 start, Vector3 end) { return new Line3(start, end); }

        /// <summary>End less Start.</summary>
        public Vector3 Direction { get { return End - Start; } }
        public Vector3 NormalizedDirection { get { return Direction.Normalized; } }
        public float Length { get { return Direction.Length; } }

        public bool Equals(Line3 o) { return Start == o.Start && End == o.End; }
        public override bool Equals(object obj) { return obj is Line3 l && Equals(l); }
        public override int GetHashCode() { return HashCode.Combine(Start, End); }
        public override string ToString() { return Start + " -> " + End; }
    }
}
