/*
 * Offers a static Scale9GridTween that takes two movie clips, a float, an int and a TweenType, and
 * returns MenuPlus.BackgroundImageTweenData.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core.Navigation;

namespace UserInterface.Core.Animation.Transitions
{
    public class AnimationUtils
    {
        public static MenuPlus.BackgroundImageTweenData Scale9GridTween(MovieClip _buttonsBackground, MovieClip _background, float value2, int value3, TweenType linear)
        {
            return default;
        }
    }
}
