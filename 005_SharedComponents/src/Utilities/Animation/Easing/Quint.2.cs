/*
 * Quintic easing: k to the fifth, its mirror (k - 1)⁵ + 1, and an in-out curve joining half-height
 * halves; the static methods forward to shared instances.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Quint
    {
        public class QuintEaseIn
        {
            public float GetValue( float k )
            {
                return k * k * k * k * k;
            }
        }

        public class QuintEaseOut
        {
            public float GetValue( float k )
            {
                // k = 0.5 becomes -0.5, and (-0.5)⁵ + 1 = 0.96875.
                return ( k -= 1 ) * k * k * k * k + 1;
            }
        }

        public class QuintEaseInOut
        {
            public float GetValue( float k )
            {
                // k = 0.75 doubles to 1.5 and shifts to -0.5, giving 0.5 × (-0.03125 + 2) =
                // 0.984375. k = 0.5 doubles to 1, takes this branch and gives 0.5.
                return ( ( k *= 2f ) < 1 ) ? 0.5f * k * k * k * k * k : 0.5f * ( ( k -= 2 ) * k * k * k * k + 2 );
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

        private static QuintEaseIn InstanceEaseIn { get; } = new QuintEaseIn();
        private static QuintEaseOut InstanceEaseOut { get; } = new QuintEaseOut();
        private static QuintEaseInOut InstanceEaseInOut { get; } = new QuintEaseInOut();
    }
}
