/*
 * Elastic easing multiplies an exponential envelope, 2 to the power ±10k, by a sine whose period
 * is the Frequency value. The result oscillates around its start value (in) or end value (out),
 * with swings that grow or die away. Each curve keeps amplitude and frequency in fields and caches
 * the derived phase; the constructor and both setters recompute it, so the three stay consistent.
 * As sin(−asin(1/a)) = −1/a for any allowed amplitude, ease-in reaches 1 at k = 1 and ease-out is
 * 0 at k = 0, up to float rounding. The static Elastic class forwards to one shared default
 * instance of each curve.
 */
namespace Ixtarex.Casper.Animation.Easing
{
    public class Elastic
    {
        #region Static Fields
        private static ElasticEaseIn EaseInInstance { get; } = new ElasticEaseIn();
        private static ElasticEaseOut EaseOutInstance { get; } = new ElasticEaseOut();
        private static ElasticEaseInOut EaseInOutInstance { get; } = new ElasticEaseInOut();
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

    public class ElasticEaseIn
    {
        #region Constants
        const float DoublePi = (float)(System.Math.PI * 2);
        #endregion

        #region Private Fields
        private float _amplitude;
        /// <summary>
        /// This is the sine's period in k units: the argument (k − _curve) · 2π / _frequency makes
        /// one full turn per _frequency. So 0.3 gives about three swings per unit of k.
        /// </summary>
        private float _frequency;
        /// <summary>
        /// Phase shift p / (2π) × asin(1 / a); with the defaults it is 0.3 / 4 = 0.075. Each setter
        /// recomputes it using the other field's current value. An amplitude smaller than 1 in size is
        /// raised to 1, as it would push the Asin argument past 1.
        /// </summary>
        private float _curve;
        #endregion

        #region Public Properties
        public float Amplitude
        {
            get { return _amplitude; }
            set
            {
                _amplitude = System.Math.Abs(value) < 1 ? 1 : value;
                // The phase is recomputed from the new amplitude and the current frequency, so the
                // two properties can be set in either order.
                _curve = _frequency / DoublePi * (float)System.Math.Asin(1 / _amplitude);
            }
        }

        public float Frequency
        {
            get { return _frequency; }
            set
            {
                _frequency = value;
                _curve = _frequency / DoublePi * (float)System.Math.Asin(1 / _amplitude);
            }
        }
        #endregion

        #region Constructor
        public ElasticEaseIn(float amplitude = 1f, float frequency = 0.3f)
        {
            // A negative amplitude of size 1 or more is kept as it is. E.g. −2 gives asin(−0.5) =
            // −π/6 and a phase of 0.3 / 2π × (−π/6) = −0.025.
            _amplitude = System.Math.Abs(amplitude) < 1 ? 1 : amplitude;
            _frequency = frequency;
            _curve = _frequency / DoublePi * (float)System.Math.Asin(1 / _amplitude);
        }
        #endregion

        #region Public Methods
        public float Ease(float k)
        {
            // The prefix decrement turns k into k − 1 before the sine reads it, so the envelope is
            // 1 at k = 1 and 1/1024 at k = 0. With the defaults, k = 0 gives −(1/1024 ×
            // sin(−3.5833 · 2π)) = −(1/1024 × 0.5) ≈ −0.0005. The start is therefore near 0, not
            // exactly 0.
            return -(_amplitude * (float)System.Math.Pow(2, 10 * --k) * (float)System.Math.Sin((k - _curve) * DoublePi / _frequency));
        }
        #endregion
    }

    public class ElasticEaseOut
    {
        #region Constants
        const float DoublePi = (float)(System.Math.PI * 2);
        #endregion

        #region Private Fields
        private float _amplitude;
        private float _frequency;
        private float _curve;
        #endregion

        #region Public Properties
        public float Amplitude
        {
            get { return _amplitude; }
            set
            {
                _amplitude = System.Math.Abs(value) < 1 ? 1 : value;
                _curve = _frequency / DoublePi * (float)System.Math.Asin(1 / _amplitude);
            }
        }

        public float Frequency
        {
            get { return _frequency; }
            set
            {
                _frequency = value;
                _curve = _frequency / DoublePi * (float)System.Math.Asin(1 / _amplitude);
            }
        }
        #endregion

        #region Constructor
        public ElasticEaseOut(float amplitude = 1f, float frequency = 0.3f)
        {
            _amplitude = System.Math.Abs(amplitude) < 1 ? 1 : amplitude;
            _frequency = frequency;
            _curve = _frequency / DoublePi * (float)System.Math.Asin(1 / _amplitude);
        }
        #endregion

        #region Public Methods
        public float Ease(float k)
        {
            // The envelope 2^(−10k) decays from 1. With the defaults, k = 1 gives 1/1024 ×
            // sin(3.0833 · 2π) + 1 ≈ 1.0005, so the end is near 1, not exactly 1.
            return _amplitude * (float)System.Math.Pow(2, -10 * k) * (float)System.Math.Sin((k - _curve) * DoublePi / _frequency) + 1;
        }
        #endregion
    }

    public class ElasticEaseInOut
    {
        #region Constants
        const float DoublePi = (float)(System.Math.PI * 2);
        #endregion

        #region Private Fields
        private float _amplitude;
        private float _frequency;
        private float _curve;
        #endregion

        #region Public Properties
        public float Amplitude
        {
            get { return _amplitude; }
            set
            {
                _amplitude = System.Math.Abs(value) < 1 ? 1 : value;
                _curve = _frequency / DoublePi * (float)System.Math.Asin(1 / _amplitude);
            }
        }

        public float Frequency
        {
            get { return _frequency; }
            set
            {
                _frequency = value;
                _curve = _frequency / DoublePi * (float)System.Math.Asin(1 / _amplitude);
            }
        }
        #endregion

        #region Constructor
        public ElasticEaseInOut(float amplitude = 1f, float frequency = 0.3f)
        {
            _amplitude = System.Math.Abs(amplitude) < 1 ? 1 : amplitude;
            _frequency = frequency;
            _curve = _frequency / DoublePi * (float)System.Math.Asin(1 / _amplitude);
        }
        #endregion

        #region Public Methods
        public float Ease(float k)
        {
            // k is doubled in place. The first half is ease-in scaled by 0.5; the second is
            // ease-out on 2k − 1, halved, plus 1. At k = 0.5 the second branch runs with 2k − 1 =
            // 0 and gives −0.5 + 1 = 0.5.
            if ((k *= 2) < 1)
                return -0.5f * (_amplitude * (float)System.Math.Pow(2, 10 * --k) * (float)System.Math.Sin((k - _curve) * DoublePi / _frequency));
            else
                return _amplitude * (float)System.Math.Pow(2, -10 * --k) * (float)System.Math.Sin((k - _curve) * DoublePi / _frequency) * 0.5f + 1;
        }
        #endregion
    }
}
