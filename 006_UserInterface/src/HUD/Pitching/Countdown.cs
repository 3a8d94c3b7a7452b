/*
 * Declares a MovieClip that holds countdown state: three public display fields, a Timer, integer
 * fields for maximum pitch time, countdown start time and seconds left, a float progress, a Tween
 * and a stored Action callback. SetData and StartCountdown take the integer limits as arguments,
 * and StartCountdown also takes the callback. Init takes a MainBridgeComponent, which goes with
 * the private bridge field. Every other public method takes no arguments, and a parameterless
 * event is exposed through SubButtonHidden.
 */
using System;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Animation;

namespace UserInterface.HUD.Pitching
{
    public class Countdown : MovieClip
    {
        /// <summary>
        /// Parameterless delegate, so SubButtonHidden handlers get no sender and no event
        /// arguments.
        /// </summary>
        public delegate void SubButtonHiddenDelegate();

        public NumberAnim numberAnim;

        public TimesUp timesUp;

        public MovieClip tintAnimation;

        private Timer pitchActionTimer;

        private int maxPitchTime;

        private int countdownStartTime;

        private int secondsLeft;

        private float currentProgress;

        private Tween tween;

        /// <summary>
        /// Fully qualified System.Action with no parameters, the same type as StartCountdown's
        /// third argument.
        /// </summary>
        private System.Action callback;

        private MainBridgeComponent bridge;

        public event SubButtonHiddenDelegate SubButtonHidden;

        public void HideSubButton()
        {
        }

        public void Init(MainBridgeComponent mainBridge)
        {
        }

        public override void Dispose()
        {
        }

        public void SetData(int maxPitchTime, int countdownStartTime)
        {
        }

        public void KillAndHideTimer()
        {
        }

        public void StopPitchingTimer()
        {
        }

        /// <summary>
        /// The callback is a System.Action, so it returns nothing to the countdown and takes no
        /// arguments from it.
        /// </summary>
        public void StartCountdown(int totalTime, int countdownTime, System.Action callback)
        {
        }

        public void RestartTimer()
        {
        }

        public void RemoveTimerListeners()
        {
        }

        public void AddTimerListeners()
        {
        }

        public void PauseTimers()
        {
        }

        public void ResumeTimers()
        {
        }

        /// <summary>
        /// Write-only because there is no getter, so callers cannot read progress back through this
        /// property.
        /// </summary>
        public float Progress
        {
            set
            {
            }
        }

        /// <summary>
        /// Has the (object, EventArgs) shape of a standard event handler, which lets it be attached
        /// to an event of that delegate form.
        /// </summary>
        private void PitchActionTimer_Tick(object sender, System.EventArgs e)
        {
        }
    }
}
