/*
 * Quadratic curve that speeds up over the first half and slows over the second.
 */
namespace Ixtarex.Casper.Animation.Easing
{
    public class QuadEaseInOut
    {
        public float Ease(float k)
        {
            // Doubling picks the half: 0.25 becomes 0.5, giving 0.125.
            if ((k *= 2) < 1)
            {
                return 0.5f * k * k;
            }
            else
            {
                float p = -0.5f;
                float q = k - 1;
                k = q;

                // For 0.75: k=1.5, q=0.5, so -0.5*(0.5*-1.5-1)=0.875.
                return p * (q * (k - 2) - 1);
            }
        }
    }
}
