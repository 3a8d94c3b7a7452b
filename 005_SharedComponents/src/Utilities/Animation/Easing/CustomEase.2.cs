/*
 * Power easing whose exponent is the TweenEase value plus one, from Linear at 1 to Quint at 5,
 * shaped in, out or in-out by TweenType.
 */
using System;

namespace SharedComponents.Utilities.Animation.Easing
{
    using Math = System.Math;

    public class CustomEase
    {
        public enum TweenEase : int
        {
            Linear = 0,
            Quad = 1,
            Cubic = 2,
            Quart = 3,
            Quint = 4
        }

        public enum TweenType : int
        {
            None = 0,
            EaseOut = 1,
            EaseIn = 2,
            EaseInOut = 3
        }

        private readonly TweenType _type;
        private readonly TweenEase _ease;

        public CustomEase( TweenType type, TweenEase ease )
        {
            _type = type;
            _ease = ease;
        }

        public float GetValue( float k )
        {
            // Any type other than EaseOut or EaseIn, None included, takes the in-out path. Quad
            // in-out at k = 0.75 gives t = 0.5, then 0.25, then 1 - 0.125 = 0.875.
            float t = _type == TweenType.EaseOut ? 1 - k : _type == TweenType.EaseIn ? k : k < 0.5f ? k * 2 : ( 1 - k ) * 2f;
            t = (float)Math.Pow( t, (int)_ease + 1 );
            return _type == TweenType.EaseOut ? 1 - t : _type == TweenType.EaseIn ? t : k < 0.5f ? t / 2 : 1 - t / 2;
        }
    }
}
