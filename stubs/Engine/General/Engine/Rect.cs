// Stand-in: the engine's 2D rectangle of floats (position, size and far edges).
namespace Ixtarex.Engine
{
    public struct Rect
    {
        public float X;
        public float Y;
        public float Width;
        public float Height;

        public Rect(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public float XMax
        {
            get { return X + Width; }
        }

        public float YMax
        {
            get { return Y + Height; }
        }

        public bool Contains(Vector2 p)
        {
            return p.X >= X && p.X <= XMax && p.Y >= Y && p.Y <= YMax;
        }
    }
}
