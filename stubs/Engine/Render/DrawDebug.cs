// Stand-in: the engine's immediate debug drawing (lines, boxes, circles, polygons kept on screen for a while). The
// stand-in renderer draws nothing.
namespace Ixtarex.Engine
{
    public static class DrawDebug
    {
        public static void DrawLine(Line3 line, Color color, double secondsDuration = 0.0) { }

        public static void DrawAABB(Vector3 min, Vector3 max, Color color, double secondsDuration = 0.0) { }

        public static void DrawCircle(Vector3 centre, float radius, Color color, double secondsDuration = 0.0) { }

        public static void DrawPoly(Vector3 a, Vector3 b, Vector3 c, Vector3 d, Color color, double secondsDuration = 0.0) { }
    }
}
