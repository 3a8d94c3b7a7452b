/*
 * Back easing maps progress k (normally 0 to 1) to an eased value that dips below 0 before rising
 * (in), passes 1 before settling (out), or does both (in-out), with the ends at 0 and 1. Each
 * curve is a pure function of k and its Amplitude property. The static Back class forwards to one
 * shared instance of each curve, built with the default amplitude 1.70158; other amplitudes need
 * an instance of their own.
 */
namespace Ixtarex.Casper.Animation.Easing
{
    public static class Back
    {
        #region Static Fields
        private static BackEaseIn EaseInInstance { get; } = new BackEaseIn();
        private static BackEaseOut EaseOutInstance { get; } = new BackEaseOut();
        private static BackEaseInOut EaseInOutInstance { get; } = new BackEaseInOut();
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

    public class BackEaseIn
    {
        #region Public Properties
        public float Amplitude { get; set; }
        #endregion

        #region Constructor
        public BackEaseIn(float amplitude = 1.70158f)
        {
            Amplitude = amplitude;
        }
        #endregion

        #region Public Methods
        public float Ease(float k)
        {
            // A cubic with a negative stretch near the start: k = 0 gives 0 and k = 1 gives (A +
            // 1) − A = 1. With A = 1.70158, k = 0.5 gives 0.25 × (1.35079 − 1.70158) ≈ −0.088.
            // Amplitude 0 reduces it to k³.
            return k * k * ((Amplitude + 1) * k - Amplitude);
        }
        #endregion
    }

    public class BackEaseOut
    {
        #region Public Properties
        public float Amplitude { get; set; }
        #endregion

        #region Constructor
        public BackEaseOut(float amplitude = 1.70158f)
        {
            Amplitude = amplitude;
        }
        #endregion

        #region Public Methods
        public float Ease(float k)
        {
            // The prefix decrement turns k into k − 1 before either factor reads it, so this is 1
            // + (k−1)²((A+1)(k−1) + A). For example, k = 0.5 gives about 1.088, which overshoots
            // before the curve ends at 1.
            return --k * k * ((Amplitude + 1) * k + Amplitude) + 1;
        }
        #endregion
    }

    public class BackEaseInOut
    {
        #region Constants
        const float AmplitudeFactor = 0.7625f;
        const float InverseFactor = 0.6557377f;
        #endregion

        #region Public Properties
        public float Amplitude { get; set; }
        #endregion

        #region Constructor
        public BackEaseInOut(float amplitude = 1.70158f)
        {
            Amplitude = amplitude;
        }
        #endregion

        #region Public Methods
        public float Ease(float k)
        {
            // k is doubled in place, so k < 0.5 takes the first half. The two constants multiply
            // to about 0.5, so both halves give 0.5 at k = 0.5: the first as 2k nears 1, the
            // second where k − 2 = −1. k = 1 gives 1.
            if ((k *= 2) < 1)
                return k * k * AmplitudeFactor * ((Amplitude + InverseFactor) * k - Amplitude);
            else
                return (k -= 2) * k * ((Amplitude + InverseFactor) * k + Amplitude) * AmplitudeFactor + 1;
        }
        #endregion
    }
}
