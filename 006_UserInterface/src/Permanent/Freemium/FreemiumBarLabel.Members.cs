/*
 * Gives the freemium bar label a Tween whose AnimateProperty takes a target, a Property such as
 * TEXT_INT, a value, an int counter, a float and an ease, and returns a result that offers Start.
 */
namespace UserInterface.Permanent.Freemium
{
    partial class FreemiumBarLabel
    {
        public FreemiumBarLabel.TweenData Tween { get; set; }

        public class TweenData
        {
            public FreemiumBarLabel.TweenData.AnimatePropertyResult AnimateProperty(object unityProperty, Property tEXT_INT, object value2, int counter, float value4, object easeInOut)
            {
                return default;
            }

            public class AnimatePropertyResult
            {
                public void Start()
                {
                }
            }
        }
    }
}
