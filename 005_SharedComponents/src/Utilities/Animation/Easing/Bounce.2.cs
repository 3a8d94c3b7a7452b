/*
 * Bounce easing curves that map progress k, nominally from 0 to 1, to an eased value. Ease-out is
 * four parabolas, each reaching 1 at a segment edge, with rebounds bottoming at 0.75, 0.9375 and
 * 0.984375. Ease-in mirrors it as 1 minus ease-out of 1 - k. Ease-in-out runs the mirrored curve
 * on the first half and the plain one on the second, each at half height.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Bounce
    {
        public class BounceEaseIn
        {
            public float GetValue( float k )
            {
                // k is replaced by 1 - k inside the comparison itself, so every branch below uses
                // the flipped value; k = 0 becomes 1, lands in the last branch and returns 0.
                if( ( k = 1 - k ) < ( 1 / 2.75 ) )
                {
                    return 1 - ( 7.5625f * k * k );
                }
                else if( k < ( 2 / 2.75 ) )
                {
                    return 1 - ( 7.5625f * ( k -= ( 1.5f / 2.75f ) ) * k + 0.75f );
                }
                else if( k < ( 2.5 / 2.75 ) )
                {
                    return 1 - ( 7.5625f * ( k -= ( 2.25f / 2.75f ) ) * k + 0.9375f );
                }
                else
                {
                    return 1 - ( 7.5625f * ( k -= ( 2.625f / 2.75f ) ) * k + 0.984375f );
                }
            }
        }

        public class BounceEaseOut
        {
            public float GetValue( float k )
            {
                // 7.5625 is 2.75 squared, so the first parabola reaches exactly 1 at k = 1/2.75.
                // For k = 0.5 the second branch gives 7.5625 × (0.5 - 0.5455)² + 0.75 ≈ 0.766.
                if( ( k ) < ( 1 / 2.75 ) )
                {
                    return ( 7.5625f * k * k );
                }
                else if( k < ( 2 / 2.75 ) )
                {
                    return 7.5625f * ( k -= ( 1.5f / 2.75f ) ) * k + 0.75f;
                }
                else if( k < ( 2.5 / 2.75 ) )
                {
                    return 7.5625f * ( k -= ( 2.25f / 2.75f ) ) * k + 0.9375f;
                }
                else
                {
                    return 7.5625f * ( k -= ( 2.625f / 2.75f ) ) * k + 0.984375f;
                }
            }
        }

        public class BounceEaseInOut
        {
            public float GetValue( float k )
            {
                bool reverse = false;
                // The first half maps k to 1 - 2k so its shape is mirrored: k = 0.25 becomes 0.5,
                // eases to about 0.766, and returns (1 - 0.766) × 0.5 ≈ 0.117. k = 0.5 takes the
                // else branch, becomes 0 and returns 0.5.
                if( k < 0.5 )
                {
                    reverse = true;
                    k = 1 - ( k * 2 );
                }
                else
                {
                    k = ( k * 2 ) - 1;
                }

                if( k < ( 1 / 2.75 ) )
                {
                    k = 7.5625f * k * k;
                }
                else if( k < ( 2 / 2.75 ) )
                {
                    k = 7.5625f * ( k -= ( 1.5f / 2.75f ) ) * k + 0.75f;
                }
                else if( k < ( 2.5 / 2.75 ) )
                {
                    k = 7.5625f * ( k -= ( 2.25f / 2.75f ) ) * k + 0.9375f;
                }
                else
                {
                    k = 7.5625f * ( k -= ( 2.625f / 2.75f ) ) * k + 0.984375f;
                }

                return ( reverse ) ? ( 1 - k ) * 0.5f : k * 0.5f + 0.5f;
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

        private static BounceEaseIn InstanceEaseIn { get; } = new BounceEaseIn();
        private static BounceEaseOut InstanceEaseOut { get; } = new BounceEaseOut();
        private static BounceEaseInOut InstanceEaseInOut { get; } = new BounceEaseInOut();
    }
}
