/*
 * Gives the achievement alert its active view, a hit-area flag and a tween. Tween.TweenTo returns
 * a TweenToResult, which offers AddOnComplete to attach an Action and Start to run it.
 * AddOnComplete is typed to return a TweenToResult as well.
 */
namespace UserInterface.Permanent.Alert
{
    partial class AchievementAlert
    {
        public AchievementAlert.ActiveViewData ActiveView { get; set; }

        public bool EnableHitArea { get; set; }

        public AchievementAlert.TweenData Tween { get; set; }

        public class ActiveViewData
        {
            public AchievementAlert.ActiveViewData.ReferenceData reference { get; set; }

            public class ReferenceData
            {
                public object BuildingIndex()
                {
                    return default;
                }
            }
        }

        public class TweenData
        {
            /// <summary>
            /// The last argument is typed object, as are the easings that CasperTween holds.
            /// </summary>
            public AchievementAlert.TweenData.TweenToResult TweenTo(int value0, int value1, float value2, object linear)
            {
                return default;
            }

            public class TweenToResult
            {
                public AchievementAlert.TweenData.TweenToResult AddOnComplete(System.Action value0)
                {
                    return default;
                }

                public void Start()
                {
                }
            }
        }
    }
}
