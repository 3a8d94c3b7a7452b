/*
 * Bounce easing in three parameterless variants, with one shared instance of each held in static
 * readonly fields that only the static constructor or an initializer can set.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Bounce
    {
        private static readonly BounceEaseIn _instanceEaseIn;

        /// <summary>
        /// Private, so the shared instances are reachable only from inside Bounce.
        /// </summary>
        private static BounceEaseIn InstanceEaseIn
        {
            get;
        }

        private static readonly BounceEaseOut _instanceEaseOut;

        private static BounceEaseOut InstanceEaseOut
        {
            get;
        }

        private static readonly BounceEaseInOut _instanceEaseInOut;

        private static BounceEaseInOut InstanceEaseInOut
        {
            get;
        }

        public Bounce()
        {
        }

        /// <summary>
        /// Runs once, before the first access to any of Bounce's static members.
        /// </summary>
        static Bounce()
        {
        }

        public class BounceEaseIn
        {
            public BounceEaseIn()
            {
            }
        }

        public class BounceEaseOut
        {
            public BounceEaseOut()
            {
            }
        }

        public class BounceEaseInOut
        {
            public BounceEaseInOut()
            {
            }
        }
    }
}
