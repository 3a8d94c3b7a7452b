// Stand-in: the engine's immediate debug drawing (lines, boxes, circles, polygons kept on screen for a while). The
// stand-in renderer draws nothing; it counts the shapes asked for.
namespace Ixtarex.Engine
{
    public static class DrawDebug
    {
        /// <summary>The shapes asked for so far.</summary>
        public static int ShapeCount { get; private set; }

        public static void DrawLine(Line3 line, Color color, double secondsDuration = 0.0) { ShapeCount++; }

        public static void DrawAABB(Vector3 min, Vector3 max, Color color, double secondsDuration = 0.0) { ShapeCount++; }

        public static void DrawCircle(Vector3 centre, float radius, Color color, double secondsDuration = 0.0) { ShapeCount++; }

        public static void DrawPoly(Vector3 a, Vector3 b, Vector3 c, Vector3 d, Color color, double secondsDuration = 0.0) { ShapeCount++; }
    }
}
