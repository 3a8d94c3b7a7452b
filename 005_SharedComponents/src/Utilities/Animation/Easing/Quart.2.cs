/*
 * Quartic easing: k to the fourth, its mirror 1 - (k - 1)⁴, and an in-out curve joining
 * half-height halves; the static methods forward to shared instances.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Quart
    {
        public class QuartEaseIn
        {
            public float GetValue( float k )
            {
                return k * k * k * k;
            }
        }
        public class QuartEaseOut
        {
            public float GetValue( float k )
            {
                // k = 0.5 becomes -0.5, whose fourth power 0.0625 gives 1 - 0.0625 = 0.9375.
                return -( ( k -= 1 ) * k * k * k - 1 );
            }
        }
        public class QuartEaseInOut
        {
            public float GetValue( float k )
            {
                // In the second half, k = 0.75 doubles to 1.5, shifts to -0.5, and gives -0.5 ×
                // (0.0625 - 2) = 0.96875.
                return ( ( k *= 2 ) < 1 ) ? 0.5f * k * k * k * k : -0.5f * ( ( k -= 2 ) * k * k * k - 2 );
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

        private static QuartEaseIn InstanceEaseIn { get; } = new QuartEaseIn();
        private static QuartEaseOut InstanceEaseOut { get; } = new QuartEaseOut();
        private static QuartEaseInOut InstanceEaseInOut { get; } = new QuartEaseInOut();
    }
}
