// Stand-in: the engine's float helpers in Ixtarex.Engine.Math (Mathf); only Clamp, which the
// settings pane calls.
namespace Ixtarex.Engine.Math
{
    public static class Mathf
    {
        /// <summary>value held within min..max.</summary>
        public static float Clamp(float value, float min, float max)
        {
            return GameMath.Clamp(value, min, max);
        }
    }
}
