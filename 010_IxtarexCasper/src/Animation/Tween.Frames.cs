namespace Ixtarex.Casper.Animation
{
    /// <summary>
    /// The training menu's form of a value tween (its career bar runs a clip's frames): a tween from 0 to end with
    /// that ease, given its handlers and its time in ms before it is started.
    /// </summary>
    public partial class Tween
    {
        public static readonly EaseDelegate linear = LEASE_LINEAR;

        public Tween(Ixtarex.Engine.UI.Flash.Display.DisplayObject target, float end, EaseDelegate tweenFunction)
            : this(target, 0u, new Args { Ease = tweenFunction, Overwrite = false }, false, target)
        {
            _valueBegin = 0;
            _valueEnd = end;
        }

        public void setTweenHandlers(TweenDelegate onUpdate, TweenDelegate onComplete = null)
        {
            OnUpdate = onUpdate;
            OnComplete = onComplete;
        }

        public void setTime(int milliseconds)
        {
            Duration = (uint)milliseconds;
        }

        /// <summary>Runs the tween from now on.</summary>
        public void start()
        {
            Start();
        }

        /// <summary>The share of the time run so far, 0 to 1.</summary>
        public float getPosition()
        {
            return Progress;
        }
    }
}
