using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.UserProfile
{
    public class AS3
    {
        public static AS3.TweeningType Tweening { get; set; }

        public class TweeningType
        {
            public AS3.TweeningType.TweenLiteData TweenLite { get; set; }

            public class TweenLiteData
            {
                public void To(MovieClip topLeftHolder, float value1, string value2, int height)
                {
                }
            }
        }
    }
}
