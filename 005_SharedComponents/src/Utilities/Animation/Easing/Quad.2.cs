/*
 * Quadratic easing: k squared, its mirror 1 - (1 - k)², and an in-out curve joining half-height
 * halves.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Quad
    {
        public class QuadEaseIn
        {
            public float GetValue( float k )
            {
                return k * k;
            }
        }

        public class QuadEaseOut
        {
            public float GetValue( float k )
            {
                // Equal to 1 - (1 - k)²; k = 0.5 gives 0.75.
                return -k * ( k - 2 );
            }
        }

        public class QuadEaseInOut
        {
            public float GetValue( float k )
            {
                // The pre-decrement takes effect before k - 2 is read. So k = 0.75 doubles to 1.5,
                // drops to 0.5, and gives -0.5 × (0.5 × -1.5 - 1) = 0.875.
                return ( ( k *= 2f ) < 1 ) ? 0.5f * k * k : -0.5f * ( --k * ( k - 2 ) - 1 );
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

        private static QuadEaseIn InstanceEaseIn { get; } = new QuadEaseIn();
        private static QuadEaseOut InstanceEaseOut { get; } = new QuadEaseOut();
        private static QuadEaseInOut InstanceEaseInOut { get; } = new QuadEaseInOut();
    }
}
