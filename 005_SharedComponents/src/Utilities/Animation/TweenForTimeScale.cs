using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace SharedComponents.Utilities.Animation
{
    /// <summary>
    /// A timed tween of a display object on the UI's clock (the Flash ticker's engine time): it changes
    /// none of the target's properties, and what is set to run on completion runs once its seconds have
    /// passed. A Casper tween does the timing.
    /// </summary>
    public class TweenForTimeScale
    {
        private readonly DisplayObject target;
        private readonly float seconds;
        private Action onComplete;

        public TweenForTimeScale(DisplayObject target, float seconds)
        {
            this.target = target;
            this.seconds = seconds;
        }

        public void SetOnCompleteWithNoParams(Action action)
        {
            onComplete = action;
        }

        /// <summary>Starts the time; other tweens of the target go on.</summary>
        public void Play()
        {
            var args = new Ixtarex.Casper.Animation.Tween.Args { Overwrite = false, OnComplete = (tween, param) => onComplete?.Invoke() };
            Ixtarex.Casper.Animation.Tween.To(target, (uint)System.Math.Round(seconds * 1000), args);
        }
    }
}
