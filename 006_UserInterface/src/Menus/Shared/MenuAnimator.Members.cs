using System;
using UserInterface.HUD;
using Timer = Ixtarex.Engine.UI.Flash.Display.Timer;

namespace UserInterface.Menus.Shared
{
    partial class MenuAnimator
    {
        private readonly float delay;
        private readonly EventHandler onStarted;
        private Timer delayTimer;

        /// <summary>An animator that, once started, waits the delay (seconds) and then calls onStarted with its target.</summary>
        public MenuAnimator(float delay, EventHandler onStarted)
        {
            this.delay = delay;
            this.onStarted = onStarted;
        }

        public void Start(BBRstartBattlers value0)
        {
            if (delay <= 0f)
            {
                onStarted?.Invoke(value0, EventArgs.Empty);
                return;
            }
            delayTimer = new Timer(delegate { onStarted?.Invoke(value0, EventArgs.Empty); });
            delayTimer.Start(delay);
        }

        /// <summary>Runs the animation back: the clips it holds go to their hide frames.</summary>
        public void Reverse()
        {
            delayTimer?.Stop();
            Hide(null, null);
        }
    }
}
