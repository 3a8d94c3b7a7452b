// Stand-in: the engine's random numbers (Ixtarex.Util.Random), on System.Random.
namespace Ixtarex.Util
{
    public static class Random
    {
        private static readonly System.Random s_random = new System.Random();

        /// <summary>A value from min (included) to max (excluded).</summary>
        public static float RandomValue(float min, float max)
        {
            return min + (float)s_random.NextDouble() * (max - min);
        }
    }
}
