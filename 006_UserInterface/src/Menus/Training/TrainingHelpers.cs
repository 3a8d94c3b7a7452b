using System;
using Ixtarex.Casper.Animation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Training
{
    /// <summary>Fades a clip's alpha from one value to another over some seconds, then calls done.</summary>
    public static class SimpleFader
    {
        public static void Ease(DisplayObject clip, float from, float to, float seconds, Action done)
        {
            clip.Alpha = from;
            Tween tween = Tween.To(clip, (uint)(seconds * 1000), new Tween.Args { Alpha = to });
            tween.OnComplete = (t, param) => done();
        }
    }

    /// <summary>The game mode the player is in (the career, where training counts) and its name's text key.</summary>
    public class GameModeManager
    {
        public static GameModeManager Safe { get; } = new GameModeManager();

        public DB.GameMode CurrentMode { get; set; } = DB.GameMode.Career;

        public LocId currentModeLoc => new LocId(nameof(DB.GameMode), CurrentMode.ToString());
    }
}
