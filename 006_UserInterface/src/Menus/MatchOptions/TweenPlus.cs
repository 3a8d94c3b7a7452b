using Ixtarex.Casper.Animation;
using UserInterface.Menus.Shared;

namespace UserInterface.Menus.MatchOptions
{
    public class TweenPlus
    {
        /// <summary>Shows the key's text in the unit, then calls complete (with param) after duration ms and delay ms.</summary>
        public static void InitTweenRecursive(MenuTitle textUnit, string key, int duration, int delay, TweenType type, Tween.TweenDelegate complete, object param)
        {
            TextAPI.SetTextForComponent(textUnit, key);
            Tween.To(textUnit, new Tween.Args { Duration = (uint)duration, Delay = (uint)delay, OnComplete = complete, OnCompleteParam = param });
        }
    }
}
