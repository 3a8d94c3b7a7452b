/*
 * Cubic easing: ease-in is k cubed, ease-out is its mirror (k - 1)³ + 1, and ease-in-out joins two
 * half-height halves; the static methods forward to shared instances.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Cubic
    {
        public class CubicEaseIn
        {
            public float GetValue( float k )
            {
                return k * k * k;
            }
        }

        public class CubicEaseOut
        {
            public float GetValue( float k )
            {
                return ( k -= 1 ) * k * k + 1;
            }
        }

        public class CubicEaseInOut
        {
            public float GetValue( float k )
            {
                // k is doubled first and the second half shifts it to k - 2, so k = 0.75 becomes
                // 1.5, then -0.5, giving 0.5 × (-0.125 + 2) = 0.9375.
                return ( ( k /= 0.5f ) < 1 ) ? 0.5f * k * k * k : 0.5f * ( ( k -= 2f ) * k * k + 2 );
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

        private static CubicEaseIn InstanceEaseIn { get; } = new CubicEaseIn();
        private static CubicEaseOut InstanceEaseOut { get; } = new CubicEaseOut();
        private static CubicEaseInOut InstanceEaseInOut { get; } = new CubicEaseInOut();
    }
}
