/*
 * Elastic easing: a sine wave whose period is the frequency value, in units of k, under a base-2
 * exponential envelope. The envelope grows toward the end for ease-in and decays from the start
 * for ease-out. Each class precomputes a phase shift from amplitude and frequency and recomputes
 * it whenever either property is set, so GetValue never calls Asin. Ease-in-out joins an ease-in
 * half and an ease-out half at half height. The static methods use shared instances with amplitude
 * 1 and frequency 0.3.
 */
using System;

namespace SharedComponents.Utilities.Animation.Easing
{
    using Math = System.Math;

    public class Elastic
    {
        private const float DoublePI = ( float )( Math.PI * 2 );

		public class ElasticEaseIn {

            private float _curve;
            private float _amplitude;
            private float _frequency;
            
            public ElasticEaseIn( float amplitude = 1, float frequency = 0.3f )
            {
                _amplitude = Math.Abs( amplitude ) < 1 ? 1 : amplitude; // below 1, asin(1 / amplitude) has no value
                _frequency = frequency;
                // With amplitude 1, asin(1) is π/2, so the shift is frequency / 4: 0.075 for
                // frequency 0.3, which puts the sine at -1 where the shifted k is zero.
                _curve = _frequency / DoublePI * ( float )Math.Asin( 1f / _amplitude ); // precalculate the curve
            }

            public float Amplitude
            {
                // recalculate the curve when updating amplitude
                set
                {
                    _amplitude = Math.Abs( value ) < 1 ? 1 : value;
                    _curve = _frequency / DoublePI * ( float )Math.Asin( 1f / _amplitude );
                }
                get
                {
                    return _amplitude;
                }
            }

            public float Frequency
            {
                // recalculate the curve when updating frequency
                set
                {
                    // A frequency of 0 makes GetValue divide by zero, so the sine gets a
                    // non-finite argument and the result is NaN.
                    _frequency = value;
                    _curve = _frequency / DoublePI * ( float )Math.Asin( 1f / _amplitude );
                }
                get
                {
                    return _frequency;
                }
            }

            public float GetValue( float k )
            {
                // k is moved to k - 1 so the envelope is 1 at k = 1. There the sine argument is
                // -0.075 × 2π / 0.3 = -π/2, giving -(1 × 1 × -1) = 1. At k = 0 the envelope is
                // 2^-10, so the result is small but not exactly 0.
                return -( _amplitude * ( float )Math.Pow( 2f, 10 * ( k -= 1 ) ) * ( float )Math.Sin( ( k - _curve ) * DoublePI / _frequency ) );
            }

		}

		public class ElasticEaseOut {

            private float _curve;
            private float _amplitude;
            private float _frequency;

            public ElasticEaseOut( float amplitude = 1, float frequency = 0.3f )
            {
                _amplitude = Math.Abs( amplitude ) < 1 ? 1 : amplitude; // below 1, asin(1 / amplitude) has no value
                _frequency = frequency;
                _curve = _frequency / DoublePI * ( float )Math.Asin( 1f / _amplitude ); // precalculate the curve
            }

            public float Amplitude
            {
                // recalculate the curve when updating amplitude
                set
                {
                    _amplitude = Math.Abs( value ) < 1 ? 1 : value;
                    _curve = _frequency / DoublePI * ( float )Math.Asin( 1f / _amplitude );
                }
                get
                {
                    return _amplitude;
                }
            }

            public float Frequency
            {
                // recalculate the curve when updating frequency
                set 
                {
                    _frequency = value;
                   _curve = _frequency / DoublePI * ( float )Math.Asin( 1f / _amplitude );
                }
                get
                {
                    return _frequency;
                }
            }

            public float GetValue( float k )
            {
                // At k = 0 the sine term is sin(-π/2) = -1 with an envelope of 1, so the result is
                // 0. As k grows, the envelope 2^(-10k) shrinks the swing around 1.
                return _amplitude * ( float )Math.Pow( 2f, -10f * k ) * ( float )Math.Sin( ( k - _curve ) * DoublePI / _frequency ) + 1f;
            }

		}

		public class ElasticEaseInOut {

            private float _curve;
            private float _amplitude;
            private float _frequency;

            public ElasticEaseInOut( float amplitude = 1, float frequency = 0.3f )
            {
                _amplitude = Math.Abs( amplitude ) < 1 ? 1 : amplitude; // below 1, asin(1 / amplitude) has no value
                _frequency = frequency;
                _curve = _frequency / DoublePI * ( float )Math.Asin( 1f / _amplitude ); // precalculate the curve
            }

            public float Amplitude
            {
                // recalculate the curve when updating amplitude
                set
                {
                    _amplitude = Math.Abs( value ) < 1 ? 1 : value;
                    _curve = _frequency / DoublePI * ( float )Math.Asin( 1f / _amplitude );
                }
                get
                {
                    return _amplitude;
                }
            }   
            

            public float Frequency {
                // recalculate the curve when updating frequency
                set
                {
                    _frequency = value;
                    _curve = _frequency / DoublePI * ( float )Math.Asin( 1f / _amplitude );
                }
                get
                {
                    return _frequency;
                }
            }

            public float GetValue( float k )
            {
                // k is doubled and then shifted by one, so both halves meet at k = 0.5 with the
                // value 0.5. The first branch tends to -0.5 × -1, and the second gives 0.5 × -1 +
                // 1. Because the doubled k feeds the sine, each half oscillates twice as fast in k
                // as the single curves.
                return ( k *= 2 ) < 1 ? -0.5f * ( _amplitude * ( float )Math.Pow( 2f, 10 * ( k -= 1 ) ) * ( float )Math.Sin( ( k - _curve ) * DoublePI / _frequency ) ) : _amplitude * ( float )Math.Pow( 2f, -10 * ( k -= 1 ) ) * ( float )Math.Sin( ( k - _curve ) * DoublePI / _frequency ) * 0.5f + 1f;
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

		private static ElasticEaseIn InstanceEaseIn { get; } = new ElasticEaseIn(1f, 0.3f);
		private static ElasticEaseOut InstanceEaseOut { get; } = new ElasticEaseOut(1f, 0.3f);
		private static ElasticEaseInOut InstanceEaseInOut { get; } = new ElasticEaseInOut(1f, 0.3f);
    }
}
