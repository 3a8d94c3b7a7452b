/*
 * Cubic easing in three parameterless variants (in, out, in-out); Cubic keeps one shared instance
 * of each in private static readonly fields.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Cubic
    {
        /// <summary>
        /// Readonly, so this reference cannot be replaced once the type initializer has run.
        /// </summary>
        private static readonly CubicEaseIn _instanceEaseIn;

        private static CubicEaseIn InstanceEaseIn
        {
            get;
        }

        private static readonly CubicEaseOut _instanceEaseOut;

        private static CubicEaseOut InstanceEaseOut
        {
            get;
        }

        private static readonly CubicEaseInOut _instanceEaseInOut;

        private static CubicEaseInOut InstanceEaseInOut
        {
            get;
        }

        public Cubic()
        {
        }

        static Cubic()
        {
        }

        /// <summary>
        /// Takes no constructor arguments, so every CubicEaseIn is configured identically.
        /// </summary>
        public class CubicEaseIn
        {
            public CubicEaseIn()
            {
            }
        }

        public class CubicEaseOut
        {
            public CubicEaseOut()
            {
            }
        }

        public class CubicEaseInOut
        {
            public CubicEaseInOut()
            {
            }
        }
    }
}
