/*
 * Sinusoidal easing computed in double and narrowed to float: a quarter cosine wave for ease-in, a
 * quarter sine wave for ease-out, and a half cosine wave for ease-in-out.
 */
using System;

namespace SharedComponents.Utilities.Animation.Easing
{
    using Math = System.Math;

    public class Sine
    {
        public class SineEaseIn
        {
            public float GetValue( float k )
            {
                // k = 0.5 gives 1 - cos(π/4) ≈ 0.293.
                return ( float )( 1.0f - Math.Cos( k * ( Math.PI / 2 ) ) );
            }
        }

        public class SineEaseOut
        {
            public float GetValue( float k )
            {
                // k = 0.5 gives sin(π/4) ≈ 0.707.
                return ( float )Math.Sin( k * ( Math.PI / 2 ) );
            }
        }

        public class SineEaseInOut
        {
            public float GetValue( float k )
            {
                // Equal to (1 - cos(πk)) / 2, so k = 0.25 gives about 0.146 and k = 0.5 gives 0.5.
                return ( float )( -0.5f * ( Math.Cos( Math.PI * k ) - 1.0f ) );
            }
        }

        public static float EaseIn( float k )
        {
            return InstanceEaseIn.GetValue( k );
        }
        public static float EaseOut( float k )
        {
            return InstanceEaseOut.GetValue( k );
        }
        public static float EaseInOut( float k )
        {
            return InstanceEaseInOut.GetValue( k );
        }

        private static SineEaseIn InstanceEaseIn { get; } = new SineEaseIn();
        private static SineEaseOut InstanceEaseOut { get; } = new SineEaseOut();
        private static SineEaseInOut InstanceEaseInOut { get; } = new SineEaseInOut();
    }
}
