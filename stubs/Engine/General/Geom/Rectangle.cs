// Stand-in: the engine's Flash rectangle (flash.geom), also the UV region of sprites: plain value math.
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
        public Vector2 Center { get { return new Vector2(X + Width / 2, Y + Height / 2); } }

        /// <summary>The top-left corner.</summary>
        public Vector2 Offset
        {
            get { return new Vector2(X, Y); }
            set { X = value.X; Y = value.Y; }
        }

        public Vector2 Size
        {
            get { return new Vector2(Width, Height); }
            set { Width = value.X; Height = value.Y; }
        }

        /// <summary>Whether the rectangle has an area.</summary>
        public bool IsValid { get { return Width > 0 && Height > 0; } }

        public bool ContainsPoint(Vector2 p)
        {
            return p.X >= X && p.Y >= Y && p.X <= Right && p.Y <= Bottom;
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
}
