// Stand-in: the engine's debug drawing (shapes drawn for a while over the scene). Nothing is drawn:
// the shapes asked for are kept, the last 256, as points and a colour.
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public static class DrawDebug
    {
        public struct Shape
        {
            public string Kind;
            public Vector3[] Points;
            public Color Colour;
        }

        private static readonly Queue<Shape> shapes = new Queue<Shape>();

        /// <summary>The shapes last asked for, oldest first.</summary>
        public static IEnumerable<Shape> Shapes
        {
            get { lock (shapes) return shapes.ToArray(); }
        }

        private static void Keep(string kind, Color colour, params Vector3[] points)
        {
            lock (shapes)
            {
                shapes.Enqueue(new Shape { Kind = kind, Points = points, Colour = colour });
                if (shapes.Count > 256)
                    shapes.Dequeue();
            }
        }

        public static void DrawPoly(Vector3 a, Vector3 b, Vector3 c, Vector3 d, Color colour)
        {
            Keep("poly", colour, a, b, c, d);
        }
    }
}
