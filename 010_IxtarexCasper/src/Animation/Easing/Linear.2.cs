/*
 * Static entry point that forwards progress to one shared identity-easing instance.
 */
namespace Ixtarex.Casper.Animation.Easing
{
    public class Linear
    {
        private static LinearEaseNone EaseNoneInstance { get; } = new LinearEaseNone();

        public static float EaseNone(float k)
        {
            return EaseNoneInstance.Ease(k);
        }
    }
}
