/*
 * Elastic easing in three variants, each carrying an amplitude, a frequency and a private _curve
 * field, with constructor defaults of 1 and 0.3. Elastic holds one shared instance of each in
 * static readonly fields set during static construction. Amplitude and Frequency are write-only,
 * so a curve's settings can be changed after construction but not read back.
 */
using System.Runtime.CompilerServices;

namespace SharedComponents.Utilities.Animation.Easing
{
    public class Elastic
    {
        /// <summary>
        /// Two pi rounded to float: 6.2831855 is the nearest float to 2 × 3.14159265.
        /// </summary>
        private const float DoublePI = 6.2831855f;
        private static readonly ElasticEaseIn _instanceEaseIn;

        private static ElasticEaseIn InstanceEaseIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        private static readonly ElasticEaseOut _instanceEaseOut;

        private static ElasticEaseOut InstanceEaseOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        private static readonly ElasticEaseInOut _instanceEaseInOut;

        private static ElasticEaseInOut InstanceEaseInOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Elastic()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Elastic()
        {
        }

        public class ElasticEaseIn
        {
            private float _amplitude;
            private float _frequency;
            /// <summary>
            /// Private with no accessor; within this class only the constructor and the two setters
            /// can write it.
            /// </summary>
            private float _curve;

            /// <summary>
            /// Defaults apply per argument, so new ElasticEaseIn(2f) still gets frequency 0.3.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ElasticEaseIn(float amplitude = 1f, float frequency = 0.3f)
            {
            }

            public float Amplitude
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            /// <summary>
            /// Setter only; the stored frequency cannot be read back through this property.
            /// </summary>
            public float Frequency
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
        }

        public class ElasticEaseOut
        {
            private float _amplitude;
            private float _frequency;
            /// <summary>
            /// As in ElasticEaseIn, only this class's constructor and setters can change this
            /// value.
            /// </summary>
            private float _curve;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ElasticEaseOut(float amplitude = 1f, float frequency = 0.3f)
            {
            }

            public float Amplitude
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public float Frequency
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
        }

        /// <summary>
        /// Has the same three fields and the same defaults as the in and out variants.
        /// </summary>
        public class ElasticEaseInOut
        {
            private float _amplitude;
            private float _frequency;
            private float _curve;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ElasticEaseInOut(float amplitude = 1f, float frequency = 0.3f)
            {
            }

            public float Amplitude
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public float Frequency
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
        }
    }
}
