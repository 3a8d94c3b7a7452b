/*
 * Quintic easing in three parameterless forms; Quint holds a single shared instance of each in
 * static readonly fields that are private to the class.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Quint
    {
        private static readonly QuintEaseIn _instanceEaseIn;

        /// <summary>
        /// Has no setter, so the property can only be initialized inside Quint.
        /// </summary>
        private static QuintEaseIn InstanceEaseIn
        {
            get;
        }

        private static readonly QuintEaseOut _instanceEaseOut;

        private static QuintEaseOut InstanceEaseOut
        {
            get;
        }

        private static readonly QuintEaseInOut _instanceEaseInOut;

        private static QuintEaseInOut InstanceEaseInOut
        {
            get;
        }

        public Quint()
        {
        }

        /// <summary>
        /// Runs once per application domain, before Quint's statics are first used.
        /// </summary>
        static Quint()
        {
        }

        public class QuintEaseIn
        {
            public QuintEaseIn()
            {
            }
        }

        public class QuintEaseOut
        {
            public QuintEaseOut()
            {
            }
        }

        public class QuintEaseInOut
        {
            public QuintEaseInOut()
            {
            }
        }
    }
}
