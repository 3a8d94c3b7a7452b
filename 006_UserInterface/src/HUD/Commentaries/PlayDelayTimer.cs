using System;
using Timer = Ixtarex.Engine.UI.Flash.Display.Timer;

namespace UserInterface.HUD.Commentaries
{
    /// <summary>Runs an action once, after a delay in seconds.</summary>
    public class PlayDelayTimer
    {
        private readonly Timer timer;

        public PlayDelayTimer(Action action, float seconds)
        {
            timer = new Timer(delegate { action(); });
            timer.Start(seconds);
        }
    }
}
