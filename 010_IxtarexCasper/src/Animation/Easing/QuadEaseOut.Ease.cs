/*
 * Quadratic ease-out, k(2-k): fast start then slowing, so 0.5 gives 0.75.
 */
namespace Ixtarex.Casper.Animation.Easing
{
    public partial class QuadEaseOut
    {
        public float Ease(float k)
        {
            return -k *(k - 2);
        }
    }
}
