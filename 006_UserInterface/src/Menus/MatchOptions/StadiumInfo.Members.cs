using Ixtarex.Casper.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.MatchOptions
{
    partial class StadiumInfo
    {
        /// <summary>The stadium button of that name (a child of the section).</summary>
        public MatchOptionsButton GetStadiumFromString(string name)
        {
            return GetChildByName(name) as MatchOptionsButton;
        }

        /// <summary>Grows the unit's horizontal scale by the amount over duration ms (a negative amount shrinks it).</summary>
        public Tween ScaleXTween(DisplayObject unit, float amount, uint duration, Tween.TweenDelegate onStart, Tween.TweenDelegate onComplete, TweenType type, object param)
        {
            return Tween.To(unit, new Tween.Args { ScaleX = unit.ScaleX + amount, Duration = duration, OnStart = onStart, OnComplete = onComplete, OnCompleteParam = param });
        }

        public MenuTitle TextUnit { get; set; }

        /// <summary>How long the locked text grows or shrinks, in ms.</summary>
        public uint _scaleSpeedTween { get; set; }

        public int _width { get; set; }
    }
}
