/*
 * Back easing curves in three forms (in, out, in-out), each a nested class with an adjustable
 * amplitude that defaults to 1.70158. Back keeps one shared instance of each in static readonly
 * fields, set up by the static constructor, which runs once before the type's statics are first
 * used.
 */
using System.Runtime.CompilerServices;

namespace SharedComponents.Utilities.Animation.Easing
{
    public class Back
    {
        /// <summary>
        /// Readonly static, so this shared instance can be set only by an initializer or the static
        /// constructor.
        /// </summary>
        private static readonly BackEaseIn _instanceEaseIn;

        private static BackEaseIn InstanceEaseIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        private static readonly BackEaseOut _instanceEaseOut;

        private static BackEaseOut InstanceEaseOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        private static readonly BackEaseInOut _instanceEaseInOut;

        private static BackEaseInOut InstanceEaseInOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Back()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Back()
        {
        }

        public class BackEaseIn
        {
            private float AmplitudeValue;

            /// <summary>
            /// All three nested classes use the same 1.70158 default when no amplitude is passed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BackEaseIn(float amplitude = 1.70158f)
            {
            }

            public float Amplitude
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
        }

        public class BackEaseOut
        {
            private float AmplitudeValue;

            public float Amplitude
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BackEaseOut(float amplitude = 1.70158f)
            {
            }
        }

        public class BackEaseInOut
        {
            /// <summary>
            /// 0.7625 × 2 = 1.525, and InverseFactor 0.6557377 ≈ 1 / 1.525, so InverseFactor is the
            /// reciprocal of twice AmplitudeFactor.
            /// </summary>
            private const float AmplitudeFactor = 0.7625f;
            private const float InverseFactor = 0.6557377f;
            private float AmplitudeValue;

            public float Amplitude
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BackEaseInOut(float amplitude = 1.70158f)
            {
            }
        }
    }
}
