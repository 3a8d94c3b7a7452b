// Stand-in: the engine's older math helpers that the code names.
namespace Ixtarex.Engine
{
    public static class Maths
    {
        public static float Pow(float x, float y)
        {
            return (float)System.Math.Pow(x, y);
        }
    }
}
