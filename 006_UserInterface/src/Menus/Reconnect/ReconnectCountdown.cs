/*
 * Runs a reconnect countdown lasting totalTime minus countdownTime seconds. StartCountdown builds
 * a linear tween from 0 to 100 and starts a timer whose ticks count the seconds down and call the
 * given callback once none remain. StopPitchingTimer halts the clips and the timer.
 * RemoveTimerListeners, also run by Dispose, detaches the tick handler, disposes the tween and
 * resets the times-up clip.
 */
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using System;
using Ixtarex.Casper.Animation;

namespace UserInterface.Menus.Reconnect
{
    public partial class ReconnectCountdown : MovieClip
    {
        public ReconnectNumberAnim numberAnim;
        public ReconnectTimesUp timesUp;
        public MovieClip tintAnimation;

        private Timer pitchActionTimer;
        private int maxPitchTime;
        private int countdownStartTime;
        private int secondsLeft;
        /// <summary>
        /// Last value written through Progress.
        /// </summary>
        private float currentProgress;
        private Tween tween;
        private Action callback;

        /// <summary>
        /// Setting Progress stores the value and moves the clip's timeline to that time.
        /// </summary>
        public float Progress {
            set {
                currentProgress = value;
                MovieClip.timeline.gotoTime(value);
            }
        }

        public override void Dispose()
        {
            RemoveTimerListeners();
            base.Dispose();
        }

        /// <summary>
        /// Stops both clips and the timer but leaves the tick handler attached.
        /// </summary>
        public void StopPitchingTimer()
        {
            timesUp.MovieClip.timeline.stop();
            numberAnim.MovieClip.timeline.stop();
            if (pitchActionTimer != null)
            {
                pitchActionTimer.Stop();
            }
        }

        public void StartCountdown(int totalTime, int countdownTime, Action callback)
        {
            maxPitchTime = totalTime;
            countdownStartTime = countdownTime;
            this.callback = callback;
            // With totalTime 30 and countdownTime 10, secondsLeft is 20, the tween is built with
            // 20000 and the timer with (1000, 20).
            secondsLeft = maxPitchTime - countdownStartTime;

            tween = new Tween(this, "tween", null, 0.0f, 100.0f, secondsLeft * 1000, secondsLeft * 1000, null, null);
            tween.easingFunction = Tween.LEASE_LINEAR;

            // A timer from an earlier call is stopped before the field is replaced.
            if (pitchActionTimer != null)
            {
                pitchActionTimer.Stop();
            }

            pitchActionTimer = new Timer(1000, secondsLeft);
            pitchActionTimer.Tick += PitchActionTimer_Tick;
            pitchActionTimer.Start();
        }

        public void RemoveTimerListeners()
        {
            if (pitchActionTimer != null)
            {
                pitchActionTimer.Tick -= PitchActionTimer_Tick;
            }

            if (tween != null)
            {
                tween.Dispose();
                tween = null;
            }

            if (timesUp != null)
            {
                timesUp.MovieClip.gotoAndStop(ReconnectTimesUp.RESET);
            }
        }

        private void PitchActionTimer_Tick(object sender, EventArgs e)
        {
            // Counts secondsLeft down, once a tick. The timer is stopped and the caller told once
            // none is left.
            if (--secondsLeft <= 0)
            {
                pitchActionTimer.Stop();
                if (callback != null)
                {
                    callback();
                }
            }
        }
    }
}
