// Stand-in: the engine's Flash geometry (flash.geom): rectangles, points and colour transforms, plain
// value math (the 4x4 Matrix is in General/Geom).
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
            float left = System.Math.Min(Left, other.Left), top = System.Math.Min(Top, other.Top);
            return new Rectangle(left, top, System.Math.Max(Right, other.Right) - left, System.Math.Max(Bottom, other.Bottom) - top);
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
