/*
 * Sine easing in in, out and in-out variants without parameters; one shared instance of each sits
 * in a private static readonly field of Sine.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Sine
    {
        /// <summary>
        /// Readonly, so the type initializer's assignment is final.
        /// </summary>
        private static readonly SineEaseIn _instanceEaseIn;

        private static SineEaseIn InstanceEaseIn
        {
            get;
        }

        private static readonly SineEaseOut _instanceEaseOut;

        private static SineEaseOut InstanceEaseOut
        {
            get;
        }

        private static readonly SineEaseInOut _instanceEaseInOut;

        private static SineEaseInOut InstanceEaseInOut
        {
            get;
        }

        public Sine()
        {
        }

        /// <summary>
        /// Executes once, before any static member of Sine is accessed.
        /// </summary>
        static Sine()
        {
        }

        public class SineEaseIn
        {
            public SineEaseIn()
            {
            }
        }

        public class SineEaseOut
        {
            public SineEaseOut()
            {
            }
        }

        public class SineEaseInOut
        {
            public SineEaseInOut()
            {
            }
        }
    }
}
