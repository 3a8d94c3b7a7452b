// Stand-in: the engine's 2D rectangle of whole numbers (a corner and a size; fields, so they can be moved and grown).
namespace Ixtarex.Engine
{
    public struct RectInt
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public RectInt(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}
