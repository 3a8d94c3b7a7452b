/*
 * Gives the freemium bar a Tween with two TweenTo overloads, each returning a TweenToResult that
 * offers Start. The first takes a float, an int and an Action on the Tween and an object. The
 * second takes an int, a float and two objects named easeOut and hideBar.
 */
namespace UserInterface.Permanent.Freemium
{
    partial class FreemiumBar
    {
        public FreemiumBar.TweenData Tween { get; set; }

        public class TweenData
        {
            public FreemiumBar.TweenData.TweenToResult TweenTo(float value0, int value1, System.Action<Ixtarex.Casper.Animation.Tween, object> updateValues)
            {
                return default;
            }

            public FreemiumBar.TweenData.TweenToResult TweenTo(int value0, float value1, object easeOut, object hideBar)
            {
                return default;
            }

            public class TweenToResult
            {
                public void Start()
                {
                }
            }
        }
    }
}
