/*
 * Identity easing: progress is returned unchanged and unclamped, so 0.5 gives 0.5.
 */
namespace Ixtarex.Casper.Animation.Easing
{
    public partial class LinearEaseNone
    {
        public float Ease(float k)
        {
            return k;
        }
    }
}
