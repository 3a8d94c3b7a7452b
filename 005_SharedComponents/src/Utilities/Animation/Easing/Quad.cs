/*
 * Quadratic easing in in, out and in-out variants, none taking parameters; Quad keeps one shared
 * instance of each in private static readonly fields.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Quad
    {
        private static readonly QuadEaseIn _instanceEaseIn;

        /// <summary>
        /// Get-only and private, so code outside Quad can neither reach nor replace the instance.
        /// </summary>
        private static QuadEaseIn InstanceEaseIn
        {
            get;
        }

        private static readonly QuadEaseOut _instanceEaseOut;

        private static QuadEaseOut InstanceEaseOut
        {
            get;
        }

        private static readonly QuadEaseInOut _instanceEaseInOut;

        private static QuadEaseInOut InstanceEaseInOut
        {
            get;
        }

        public Quad()
        {
        }

        /// <summary>
        /// Static constructor: runs once, before Quad's static members are first touched.
        /// </summary>
        static Quad()
        {
        }

        public class QuadEaseIn
        {
            public QuadEaseIn()
            {
            }
        }

        public class QuadEaseOut
        {
            public QuadEaseOut()
            {
            }
        }

        public class QuadEaseInOut
        {
            public QuadEaseInOut()
            {
            }
        }
    }
}
