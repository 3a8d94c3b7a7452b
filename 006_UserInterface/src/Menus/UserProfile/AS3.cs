using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.UserProfile
{
    public class AS3
    {
        public static AS3.TweeningType Tweening { get; set; } = new AS3.TweeningType();

        public class TweeningType
        {
            public AS3.TweeningType.TweenLiteData TweenLite { get; set; } = new AS3.TweeningType.TweenLiteData();

            public class TweenLiteData
            {
                /// <summary>Tweens the clip's property to value over duration seconds; the stand-in stage draws
                /// nothing in between, so the clip takes the end value at once.</summary>
                public void To(MovieClip target, float duration, string property, float value)
                {
                    target.GetType().GetProperty(property)?.SetValue(target, value);
                }
            }
        }
    }
}
