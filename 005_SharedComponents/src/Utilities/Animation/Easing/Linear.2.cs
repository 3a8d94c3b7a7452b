/*
 * Identity easing: the result always equals k, and the static EaseNone forwards to one shared
 * instance.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Linear
    {
        public class LinearEaseNone
        {
            public float GetValue( float k )
            {
                return k;
            }
        }

        public static float EaseNone( float k )
        {
            return InstanceEaseNone.GetValue( k );
        }

        private static LinearEaseNone InstanceEaseNone { get; } = new LinearEaseNone();
    }
}
