/*
 * Bounce easing is built from four parabolas. Each one reaches 1 at its edges, and their low
 * points are 0.75, 0.9375 and 0.984375 in turn, so the value hits 1 and rebounds with shrinking
 * bounces. Ease-out uses the parabolas directly. Ease-in mirrors them in both axes. In-out runs a
 * half-size mirrored copy and then a half-size direct copy. The static Bounce class forwards to
 * one shared instance of each.
 */
namespace Ixtarex.Casper.Animation.Easing
{
    public static class Bounce
    {
        #region Static Fields
        private static BounceEaseIn EaseInInstance { get; } = new BounceEaseIn();
        private static BounceEaseOut EaseOutInstance { get; } = new BounceEaseOut();
        private static BounceEaseInOut EaseInOutInstance { get; } = new BounceEaseInOut();
        #endregion

        #region Public Methods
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
        #endregion
    }

    public partial class BounceEaseIn
    {
        #region Public Methods
        public float Ease(float k)
        {
            // This mirrors ease-out: k is replaced by 1 − k and the result is subtracted from 1.
            // So 0 gives 0, 1 gives 1, and the small bounces come at the start instead of the end.
            if ((k = 1 - k) < 0.36363637f)
                return 1 - 7.5625f * k * k;
            if (k < 0.72727275f)
                return 1 - (7.5625f * (k -= 0.54545456f) * k + 0.75f);
            if (k < 0.90909094f)
                return 1 - (7.5625f * (k -= 0.8181818f) * k + 0.9375f);
            return 1 - (7.5625f * (k -= 0.95454544f) * k + 0.984375f);
        }
        #endregion
    }

    public partial class BounceEaseOut
    {
        #region Public Methods
        public float Ease(float k)
        {
            // Each branch is 7.5625(k − c)² plus a floor. At k = 0.5 the second branch gives
            // 7.5625 × 0.0454546² + 0.75 = 0.765625. k = 1 lands in the last branch at 0.015625 +
            // 0.984375 = 1.
            if (k < 0.36363637f)
                return 7.5625f * k * k;
            if (k < 0.72727275f)
                return 7.5625f * (k -= 0.54545456f) * k + 0.75f;
            if (k < 0.90909094f)
                return 7.5625f * (k -= 0.8181818f) * k + 0.9375f;
            return 7.5625f * (k -= 0.95454544f) * k + 0.984375f;
        }
        #endregion
    }

    public partial class BounceEaseInOut
    {
        #region Public Methods
        public float Ease(float k)
        {
            // reverse marks the first half, where k is remapped to 1 − 2k and the result is
            // flipped and halved. E.g. k = 0.25 becomes 0.5, the bounce gives 0.765625, and (1 −
            // 0.765625) × 0.5 = 0.1171875. Both halves give 0.5 at k = 0.5.
            bool reverse = false;
            if (k < 0.5f)
            {
                reverse = true;
                k = 1 - k * 2;
            }
            else
                k = k * 2 - 1;
            if (k < 0.36363637f)
                k = 7.5625f * k * k;
            else if (k < 0.72727275f)
                k = 7.5625f * (k -= 0.54545456f) * k + 0.75f;
            else if (k < 0.90909094f)
                k = 7.5625f * (k -= 0.8181818f) * k + 0.9375f;
            else
                k = 7.5625f * (k -= 0.95454544f) * k + 0.984375f;
            return !reverse ? k * 0.5f + 0.5f : (1 - k) * 0.5f;
        }
        #endregion
    }
}
