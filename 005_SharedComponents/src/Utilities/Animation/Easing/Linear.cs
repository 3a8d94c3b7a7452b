/*
 * Linear easing with a single parameterless variant, shared through one static readonly instance
 * held privately in Linear.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Linear
    {
        private static readonly LinearEaseNone _instanceEaseNone;

        private static LinearEaseNone InstanceEaseNone
        {
            get;
        }

        public Linear()
        {
        }

        static Linear()
        {
        }

        public class LinearEaseNone
        {
            public LinearEaseNone()
            {
            }
        }
    }
}
