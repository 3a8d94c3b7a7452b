/*
 * Static facade over three quadratic easing curves; each method forwards its progress value to a
 * shared instance, created once when the class is first used, and returns that curve's result.
 */
namespace Ixtarex.Casper.Animation.Easing
{
    public class Quad
    {
        /// <summary>
        /// None of the three easing classes shown hold any fields, so one instance can serve every
        /// call.
        /// </summary>
        private static QuadEaseIn EaseInInstance { get; } = new QuadEaseIn();
        private static QuadEaseOut EaseOutInstance { get; } = new QuadEaseOut();
        private static QuadEaseInOut EaseInOutInstance { get; } = new QuadEaseInOut();

        public static float EaseIn(float k)
        {
            return EaseInInstance.Ease(k);
        }

        public static float EaseOut(float k)
        {
            return EaseOutInstance.Ease(k);
        }

        public static float EaseInOut(float k)
        {
            return EaseInOutInstance.Ease(k);
        }
    }
}
