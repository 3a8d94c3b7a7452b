/*
 * Base clip for on-screen control buttons. A press shows the pressed look through the overridable
 * DisplayPressed hook and runs the action stored by SetInteraction, and a release calls
 * DisplayReleased. Touch handlers, or Press with its timer, drive both steps.
 */
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents;

namespace UserInterface.HUD.Bases.Controls
{
	public partial class ManualControlsButton : MovieClip
    {
        private Timer pressTimer;
        public bool Active;
        private bool pressed;
        private System.Action action;

        public ManualControlsButton()
        {
            touchDownCheck = false;
        }

        /// <summary>
        /// Must run before any press, because BeginPress invokes the stored action without a null
        /// check. It also turns touch on.
        /// </summary>
        public void SetInteraction(System.Action onPressed)
        {
            action = onPressed;
            Touchable = true;
        }

        private void OnTouchOut(object touchData, TouchEventArgs touchEvent)
        {
            FinishPress();
        }

        private void OnTouchEnd(object touchData, TouchEventArgs touchEvent)
        {
            FinishPress();
        }

        private void OnTouchBegin(object touchData, TouchEventArgs touchEvent)
        {
            BeginPress();
        }

	    protected virtual void DisplayPressed()
	    {
            
	    }

	    protected virtual void DisplayReleased()
	    {
            
	    }

	    /// <summary>
	    /// The look changes before the action runs, so the button is already drawn as pressed while
	    /// the action executes.
	    /// </summary>
	    public void BeginPress()
        {
            DisplayPressed();
            action();
        }

        public void FinishPress()
        {
            DisplayReleased();
        }

        /// <summary>
        /// Simulated tap that presses now and releases through FinishPress after timeMs. Each call
        /// builds a new timer and overwrites the field.
        /// </summary>
        public void Press(int timeMs)
        {
            BeginPress();

            pressTimer = new Timer(timeMs, 1);
            pressTimer.OnTick += OnPressTimerTick;
            pressTimer.Start();
        }

        private void OnPressTimerTick(object sender, System.EventArgs e)
        {
            FinishPress();
        }

        public override void Dispose()
        {
            Touchable = false;
            pressTimer = null;

            base.Dispose();
        }
    }
}
