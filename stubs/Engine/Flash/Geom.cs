// Stand-in: the engine's Flash geometry (flash.geom): rectangles, points and colour transforms, plain
// value math (the Rectangle and the 4x4 Matrix are in General/Geom).
using System;

namespace Ixtarex.Engine.UI.Flash.Geom
{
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
