// Stand-in: the engine's Flash geometry (flash.geom): rectangles, points, 4x4 matrices and colour
// transforms, plain value math.
using System;

namespace Ixtarex.Engine.UI.Flash.Geom
{
    public partial struct Rectangle : IEquatable<Rectangle>
    {
        public float X;
        public float Y;
        public float Width;
        public float Height;

        public Rectangle(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public float Left { get { return X; } }
        public float Top { get { return Y; } }
        public float Right { get { return X + Width; } }
        public float Bottom { get { return Y + Height; } }
        public Vector2 Size { get { return new Vector2(Width, Height); } }
        public Vector2 Center { get { return new Vector2(X + Width / 2, Y + Height / 2); } }

        /// <summary>Whether the rectangle has an area.</summary>
        public bool IsValid { get { return Width > 0 && Height > 0; } }

        public bool ContainsPoint(Vector2 p)
        {
            return p.X >= X && p.Y >= Y && p.X <= Right && p.Y <= Bottom;
        }

        public void Offset(float dx, float dy)
        {
            X += dx;
            Y += dy;
        }

        /// <summary>The smallest rectangle holding both; an empty one adds nothing.</summary>
        public Rectangle Union(Rectangle other)
        {
            if (!other.IsValid && other.Width == 0 && other.Height == 0)
                return this;
            if (Width == 0 && Height == 0)
                return other;
            float left = Math.Min(Left, other.Left), top = Math.Min(Top, other.Top);
            return new Rectangle(left, top, Math.Max(Right, other.Right) - left, Math.Max(Bottom, other.Bottom) - top);
        }

        public bool Equals(Rectangle o) { return X == o.X && Y == o.Y && Width == o.Width && Height == o.Height; }
        public override bool Equals(object obj) { return obj is Rectangle r && Equals(r); }
        public override int GetHashCode() { return HashCode.Combine(X, Y, Width, Height); }
        public static bool operator ==(Rectangle a, Rectangle b) { return a.Equals(b); }
        public static bool operator !=(Rectangle a, Rectangle b) { return !a.Equals(b); }
        public override string ToString() { return "(" + X + ", " + Y + ", " + Width + " x " + Height + ")"; }
    }

    public partial struct Point
    {
        public float X;
        public float Y;

        public Point(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static implicit operator Vector2(Point p) { return new Vector2(p.X, p.Y); }
        public static implicit operator Point(Vector2 v) { return new Point(v.X, v.Y); }
    }

    /// <summary>A 4x4 matrix in rows, applied to row vectors (v * M), so a * b applies a first.</summary>
    public partial struct Matrix
    {
        public struct Row
        {
            public float X;
            public float Y;
            public float Z;
            public float W;

            public Row(float x, float y, float z, float w)
            {
                X = x;
                Y = y;
                Z = z;
                W = w;
            }

            public float this[int i]
            {
                get { return i == 0 ? X : i == 1 ? Y : i == 2 ? Z : W; }
            }
        }

        public Row R0;
        public Row R1;
        public Row R2;
        public Row R3;

        public Matrix(ref Row r0, ref Row r1, ref Row r2, ref Row r3)
        {
            R0 = r0;
            R1 = r1;
            R2 = r2;
            R3 = r3;
        }

        public static Matrix Identity
        {
            get { return FromRows(new Row(1, 0, 0, 0), new Row(0, 1, 0, 0), new Row(0, 0, 1, 0), new Row(0, 0, 0, 1)); }
        }

        public static Matrix TranslationMatrix(Vector3 t)
        {
            return FromRows(new Row(1, 0, 0, 0), new Row(0, 1, 0, 0), new Row(0, 0, 1, 0), new Row(t.X, t.Y, t.Z, 1));
        }

        public static Matrix ScaleMatrix(Vector3 s)
        {
            return FromRows(new Row(s.X, 0, 0, 0), new Row(0, s.Y, 0, 0), new Row(0, 0, s.Z, 0), new Row(0, 0, 0, 1));
        }

        public float this[int row, int column]
        {
            get { return (row == 0 ? R0 : row == 1 ? R1 : row == 2 ? R2 : R3)[column]; }
        }


        public static Matrix operator *(Matrix a, Matrix b)
        {
            var r = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i, j] += a[i, k] * b[k, j];
            return FromRows(new Row(r[0, 0], r[0, 1], r[0, 2], r[0, 3]), new Row(r[1, 0], r[1, 1], r[1, 2], r[1, 3]),
                new Row(r[2, 0], r[2, 1], r[2, 2], r[2, 3]), new Row(r[3, 0], r[3, 1], r[3, 2], r[3, 3]));
        }

        private static Matrix FromRows(Row r0, Row r1, Row r2, Row r3)
        {
            return new Matrix(ref r0, ref r1, ref r2, ref r3);
        }
    }

    /// <summary>Per channel a multiplier (X) and an offset (Y): out = in * X + Y.</summary>
    public partial class ColorTransform
    {
        public Vector2 red;
        public Vector2 green;
        public Vector2 blue;
        public Vector2 alpha;

        public ColorTransform()
            : this(new Vector2(1, 0), new Vector2(1, 0), new Vector2(1, 0), new Vector2(1, 0))
        {
        }

        public ColorTransform(Vector2 red, Vector2 green, Vector2 blue, Vector2 alpha)
        {
            this.red = red;
            this.green = green;
            this.blue = blue;
            this.alpha = alpha;
        }
    }
}
