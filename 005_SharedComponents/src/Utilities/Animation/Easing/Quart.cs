/*
 * Quartic easing in in, out and in-out forms, each parameterless, with one shared instance per
 * form held in private static readonly fields.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Quart
    {
        /// <summary>
        /// Readonly static: only an initializer or the static constructor can assign it.
        /// </summary>
        private static readonly QuartEaseIn _instanceEaseIn;

        private static QuartEaseIn InstanceEaseIn
        {
            get;
        }

        private static readonly QuartEaseOut _instanceEaseOut;

        private static QuartEaseOut InstanceEaseOut
        {
            get;
        }

        private static readonly QuartEaseInOut _instanceEaseInOut;

        private static QuartEaseInOut InstanceEaseInOut
        {
            get;
        }

        public Quart()
        {
        }

        static Quart()
        {
        }

        /// <summary>
        /// Parameterless, so all QuartEaseIn objects are configured alike.
        /// </summary>
        public class QuartEaseIn
        {
            public QuartEaseIn()
            {
            }
        }

        public class QuartEaseOut
        {
            public QuartEaseOut()
            {
            }
        }

        public class QuartEaseInOut
        {
            public QuartEaseInOut()
            {
            }
        }
    }
}
