/*
 * Back easing curves, which overshoot the 0..1 range near one or both ends. Each static method has
 * the float-to-float shape of an ease and forwards to a private shared instance, so they always
 * use the default amplitude 1.70158.
 */
namespace SharedComponents.Utilities.Animation.Easing
{
    public class Back
    {
        static BackEaseIn InstanceEaseIn { get; } = new BackEaseIn();
        static BackEaseOut InstanceEaseOut { get; } = new BackEaseOut();
        static BackEaseInOut InstanceEaseInOut { get; } = new BackEaseInOut();

        public static float EaseIn(float k)
        {
            return InstanceEaseIn.GetValue(k);
        }

        public static float EaseOut(float k)
        {
            return InstanceEaseOut.GetValue(k);
        }

        public static float EaseInOut(float k)
        {
            return InstanceEaseInOut.GetValue(k);
        }


        public class BackEaseIn
        {
           public float Amplitude { get; set; }

           public BackEaseIn(float amplitude = 1.70158f)
           {
                this.Amplitude = amplitude;
           }

           /// <summary>
           /// k 0 gives 0 and k 1 gives 1; in between the curve dips below 0, for example k 0.5
           /// gives about -0.088.
           /// </summary>
           public float GetValue(float k)
           {
                return k * k * ((Amplitude + 1) * k - Amplitude);
           }
        }

        public class BackEaseOut
        {
            public float Amplitude { get; set; }

            public BackEaseOut(float amplitude = 1.70158f)
            {
                this.Amplitude = amplitude;
            }

            public float GetValue(float k)
            {
                // k is shifted to k - 1 first, so k 0 gives 0 and k 1 gives 1, and the values in
                // between overshoot above 1, for example k 0.5 gives about 1.088.
                return (k = k - 1) * k * ((Amplitude + 1) * k + Amplitude) + 1;
            }
        }

        public class BackEaseInOut
        {
            private const float AmplitudeFactor = 0.7625f;
            private const float InverseFactor = 0.6557377f;

            public float Amplitude { get; set; }

            public BackEaseInOut(float amplitude = 1.70158f)
            {
                this.Amplitude = amplitude;
            }

            public float GetValue(float k)
            {
                // k is doubled to pick a half, and in the second half it is shifted down by 2, so
                // k 0 gives 0 and k 1 gives 1.
                return ((k *= 2) < 1f)
                    ? k * k * AmplitudeFactor * ((Amplitude + InverseFactor) * k - Amplitude)
                    : (k -= 2) * k * ((Amplitude + InverseFactor) * k + Amplitude) * AmplitudeFactor + 1f;
            }
        }
    }
}
