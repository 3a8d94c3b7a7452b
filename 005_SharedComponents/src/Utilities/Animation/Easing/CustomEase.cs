/*
 * Pairs a tween direction with a curve family, each chosen from one of the two nested enums; both
 * are fixed at construction.
 */
using System.Runtime.CompilerServices;

namespace SharedComponents.Utilities.Animation.Easing
{
    public class CustomEase
    {
        private readonly TweenType _type;
        private readonly TweenEase _ease;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomEase(TweenType type, TweenEase ease)
        {
        }

        public enum TweenType
        {
            /// <summary>
            /// None is 0, so default(TweenType) reads as None.
            /// </summary>
            None,
            EaseOut,
            EaseIn,
            EaseInOut
        }

        public enum TweenEase
        {
            Linear,
            Quad,
            Cubic,
            Quart,
            Quint
        }
    }
}
