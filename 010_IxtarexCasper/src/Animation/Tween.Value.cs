namespace Ixtarex.Casper.Animation
{
    /// <summary>
    /// A tween of a plain value (the baseball reconnect countdown runs one from 0 to 100 over the seconds left): it
    /// starts at once, Value runs from begin to end over the duration, onUpdate and onComplete are told each step and
    /// the end.
    /// </summary>
    public partial class Tween
    {
        public static readonly EaseDelegate LEASE_LINEAR = Easing.Linear.EaseNone;

        private float _valueBegin;
        private float _valueEnd;

        /// <summary>A value tween named name on the target, from begin to end over duration ms (the total time it is part of is kept).</summary>
        public Tween(Ixtarex.Engine.UI.Flash.Display.DisplayObject target, string name, EaseDelegate ease, float begin, float end,
            int duration, int totalTime, TweenDelegate onUpdate, TweenDelegate onComplete)
            : this(target, (uint)duration, new Args { Ease = ease, Overwrite = false }, false, target)
        {
            Name = name;
            TotalTime = totalTime;
            _valueBegin = begin;
            _valueEnd = end;
            OnUpdate = onUpdate;
            OnComplete = onComplete;
            Start();
        }

        public string Name { get; private set; }

        public int TotalTime { get; private set; }

        /// <summary>The value now: begin plus the eased share of the way to end.</summary>
        public float Value
        {
            get { return _valueBegin + Ratio * (_valueEnd - _valueBegin); }
        }

        public EaseDelegate easingFunction
        {
            get { return _ease; }
            set { _ease = value; }
        }

        /// <summary>Stops the tween (it is taken off the running tweens).</summary>
        public void Dispose()
        {
            Kill();
        }
    }
}
