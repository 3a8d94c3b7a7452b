/*
 * Quadratic ease-in: progress is squared, so 0.5 gives 0.25.
 */
namespace Ixtarex.Casper.Animation.Easing
{
    public partial class QuadEaseIn
    {
        public float Ease(float k)
        {
            return k * k;
        }
    }
}
