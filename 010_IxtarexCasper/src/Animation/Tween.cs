/*
 * Animates properties of a DisplayObject from their values at construction to end values given in
 * Args. A single static Ticker calls UpdateAll on each tick, and UpdateAll calls Update on every
 * live tween in the shared static list. Update turns elapsed clock time or a frame count into
 * Ratio, passes it through the ease to get Progress, and writes start plus Progress times delta to
 * each enabled property. It also handles delay, yoyo and repeat, runs the callbacks, and kills the
 * tween when it finishes. Removal is deferred while a tick is iterating: killing then only sets
 * _overwrite, and marked tweens are removed on later ticks through killedTweens.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Animation
{
  public class Tween
  {
    #region Nested Types

    /// <summary>
    /// Update calls this with Ratio, mirrored as 2 - Ratio once past 1; the result becomes
    /// Progress, the weight applied to each property's delta.
    /// </summary>
    public delegate float EaseDelegate(float k);

    /// <summary>
    /// Each callback receives the tween and its configured param; InitProperties makes the param
    /// the tween itself when none is given.
    /// </summary>
    public delegate void TweenDelegate(Tween tween, object param);

    /// <summary>
    /// A settings bag read by InitProperties; a null nullable property leaves that property of the
    /// target untouched, and the getters are internal.
    /// </summary>
    public class Args
    {
      #region Fields and Properties

      private float? alpha;
      private uint duration;
      private uint delay;
      private EaseDelegate ease;
      private TweenDelegate onComplete;
      private object onCompleteParam;
      private TweenDelegate onRepeat;
      private object onRepeatParam;
      private TweenDelegate onStart;
      private object onStartParam;
      private TweenDelegate onUpdate;
      private object onUpdateParam;
      private bool overwrite;
      private float? height;
      private uint repeat;
      private float? rotationX;
      private float? rotationY;
      private float? rotationZ;
      private float? scaleX;
      private float? scaleY;
      private int? tintColor;
      private float? tintStrength;
      private float? width;
      private bool useFrame;
      private bool useYoyo;
      private bool? visible;
      private float? x;
      private float? y;

      /// <summary>
      /// An absolute end value, not an offset: with the target at X 10 and X set to 50, the tween
      /// moves from 10 to 50.
      /// </summary>
      public float? X
      {
        internal get => x;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => x = value;
      }

      public float? Y
      {
        internal get => y;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => y = value;
      }

      public float? ScaleX
      {
        internal get => scaleX;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => scaleX = value;
      }

      public float? ScaleY
      {
        internal get => scaleY;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => scaleY = value;
      }

      public float? Width
      {
        internal get => width;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => width = value;
      }

      public float? Height
      {
        internal get => height;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => height = value;
      }

      public float? RotationX
      {
        internal get => rotationX;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => rotationX = value;
      }

      public float? RotationY
      {
        internal get => rotationY;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => rotationY = value;
      }

      public float? RotationZ
      {
        internal get => rotationZ;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => rotationZ = value;
      }

      public float? Alpha
      {
        internal get => alpha;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => alpha = value;
      }

      /// <summary>
      /// Not interpolated; every Update writes the end value to the target.
      /// </summary>
      public bool? Visible
      {
        internal get => visible;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => visible = value;
      }

      public int? TintColor
      {
        internal get => tintColor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => tintColor = value;
      }

      public float? TintStrength
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => tintStrength = value;
      }

      public uint Duration
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => duration = value;
      }

      /// <summary>
      /// Compared against dt, so it is in the same unit: readings of CrossTime.Now, or Update calls
      /// when UseFrame is set.
      /// </summary>
      public uint Delay
      {
        internal get => delay;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => delay = value;
      }

      /// <summary>
      /// Becomes both _repeatCount and the separate _repeat counter.
      /// </summary>
      public uint Repeat
      {
        internal get => repeat;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => repeat = value;
      }

      /// <summary>
      /// When true, each Update call counts as one unit of dt instead of clock time.
      /// </summary>
      public bool UseFrame
      {
        internal get => useFrame;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => useFrame = value;
      }

      /// <summary>
      /// When true, Update restarts timing at each cycle end instead of using the repeat path.
      /// </summary>
      public bool UseYoyo
      {
        internal get => useYoyo;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => useYoyo = value;
      }

      /// <summary>
      /// Copied into the tween's _overwrite kill mark, so a tween built with true is queued for
      /// removal on its first tick without being updated.
      /// </summary>
      public bool Overwrite
      {
        internal get => overwrite;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => overwrite = value;
      }

      /// <summary>
      /// When left null, InitProperties falls back to a quadratic ease-out.
      /// </summary>
      public EaseDelegate Ease
      {
        internal get => ease;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => ease = value;
      }

      public TweenDelegate OnComplete
      {
        internal get => onComplete;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => onComplete = value;
      }

      public object OnCompleteParam
      {
        internal get => onCompleteParam;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => onCompleteParam = value;
      }

      public TweenDelegate OnStart
      {
        internal get => onStart;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => onStart = value;
      }

      public object OnStartParam
      {
        internal get => onStartParam;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => onStartParam = value;
      }

      public TweenDelegate OnUpdate
      {
        internal get => onUpdate;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => onUpdate = value;
      }

      public object OnUpdateParam
      {
        internal get => onUpdateParam;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => onUpdateParam = value;
      }

      public TweenDelegate OnRepeat
      {
        internal get => onRepeat;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => onRepeat = value;
      }

      public object OnRepeatParam
      {
        internal get => onRepeatParam;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => onRepeatParam = value;
      }

      #endregion
    }

    #endregion

    #region Fields and Properties

    /// <summary>
    /// Created once in the static constructor; its Tick drives UpdateAll for every tween.
    /// </summary>
    private static readonly Ticker ticker;
    /// <summary>
    /// The live tweens, iterated by index on each tick.
    /// </summary>
    private static readonly List<Tween> tweens = new List<Tween>();
    /// <summary>
    /// Tweens waiting for removal; UpdateAll removes them from tweens at the start of its next
    /// call, then clears this list.
    /// </summary>
    private static readonly List<Tween> killedTweens = new List<Tween>();
    /// <summary>
    /// True only while UpdateAll's loop runs; Kill, KillAll and KillTweensOf check it and only mark
    /// tweens, so the list is not changed during iteration.
    /// </summary>
    private static bool _running;

    /// <summary>
    /// The ease function applied to each Ratio.
    /// </summary>
    private EaseDelegate _ease;
    /// <summary>
    /// Remaining cycles; the tween completes once Ratio reaches 1 while this is 0 or below.
    /// </summary>
    private int _repeatCount;

    /// <summary>
    /// The number of Update calls so far in frame mode, read as dt before it is incremented, so the
    /// first update sees 0.
    /// </summary>
    private uint _frameCount;
    private uint _delay;
    private uint _repeat;
    /// <summary>
    /// _startAndDelayTime minus _startTime is the wait before motion; Update subtracts that
    /// difference from dt to get time into the cycle.
    /// </summary>
    private long _startTime;
    private long _startAndDelayTime;

    /// <summary>
    /// The kill mark: UpdateAll skips Update for a marked tween and queues it in killedTweens.
    /// </summary>
    private bool _useFrame;
    private bool _useYoyo;
    private bool _overwrite;
    private bool _useTint;
    /// <summary>
    /// Each _use flag is set by InitProperties only when Args gave that property a value; Update
    /// writes only the flagged properties.
    /// </summary>
    private bool _useX;
    private bool _useY;
    private bool _useScaleX;
    private bool _useScaleY;
    private bool _useWidth;
    private bool _useHeight;
    private bool _useRotationX;
    private bool _useRotationY;
    private bool _useRotationZ;
    private bool _useAlpha;
    private bool _useVisible;

    /// <summary>
    /// For each property, factor is end minus start, and Update writes start plus Progress times
    /// factor.
    /// </summary>
    private float _startX;
    private float _factorX;
    private float _endX;
    private float _startY;
    private float _factorY;
    private float _endY;
    private float _startScaleX;
    private float _factorScaleX;
    private float _endScaleX;
    private float _startScaleY;
    private float _factorScaleY;
    private float _endScaleY;
    private float _startWidth;
    private float _factorWidth;
    private float _endWidth;
    private float _startHeight;
    private float _factorHeight;
    private float _endHeight;
    private float _startRotationX;
    private float _factorRotationX;
    private float _endRotationX;
    private float _startRotationY;
    private float _factorRotationY;
    private float _endRotationY;
    private float _startRotationZ;
    private float _factorRotationZ;
    private float _endRotationZ;
    private float _startAlpha;
    private float _factorAlpha;
    private float _endAlpha;
    private bool _endVisible;
    private float _multiplier;
    private float _redOffset;
    private float _greenOffset;
    private float _blueOffset;
    /// <summary>
    /// Set by Start on the first Update, so timing begins at the first tick rather than at
    /// construction.
    /// </summary>
    private bool _started;

    private TweenDelegate _onStart;
    private object _onStartParam;
    private TweenDelegate _onUpdate;
    private object _onUpdateParam;
    private TweenDelegate _onComplete;
    private object _onCompleteParam;
    private TweenDelegate _onRepeat;
    private object _onRepeatParam;

    /// <summary>
    /// Gets the owner.
    /// </summary>
    /// <value>The owner.</value>
    public object Owner { [MethodImpl(MethodImplOptions.NoInlining)] private set; get; }

    /// <summary>
    /// Gets the target.
    /// </summary>
    /// <value>The target.</value>
    public DisplayObject Target { [MethodImpl(MethodImplOptions.NoInlining)] private set; get; }

    /// <summary>
    /// Gets a value indicating whether this instance has completed the tween.
    /// </summary>
    /// <value><c>true</c> if this instance is complete; otherwise, <c>false</c>.</value>
    public bool IsComplete { [MethodImpl(MethodImplOptions.NoInlining)] private set; get; }

    /// <summary>
    /// Gets the duration.
    /// </summary>
    /// <value>The duration.</value>
    public uint Duration { [MethodImpl(MethodImplOptions.NoInlining)] private set; get; }

    /// <summary>
    /// Gets the elapsed time.
    /// </summary>
    /// <value>The elapsed time.</value>
    public long ElapsedTime { [MethodImpl(MethodImplOptions.NoInlining)] private set; get; }

    /// <summary>
    /// Gets the ratio.
    /// </summary>
    /// <value>The ratio.</value>
    public float Ratio { [MethodImpl(MethodImplOptions.NoInlining)] private set; get; }

    /// <summary>
    /// Gets the progress.
    /// </summary>
    /// <value>The progress.</value>
    public float Progress { [MethodImpl(MethodImplOptions.NoInlining)] private set; get; }

    /// <summary>
    /// Sets the OnStart delegate.
    /// </summary>
    /// <value>The on start.</value>
    public TweenDelegate OnStart { [MethodImpl(MethodImplOptions.NoInlining)] set => _onStart = value; }

    /// <summary>
    /// Sets the OnStart delegate param.
    /// </summary>
    /// <value>The on start param.</value>
    public object OnStartParam { [MethodImpl(MethodImplOptions.NoInlining)] set => _onStartParam = value; }

    /// <summary>
    /// Sets the OnUpdate delegate.
    /// </summary>
    /// <value>The on update.</value>
    public TweenDelegate OnUpdate { [MethodImpl(MethodImplOptions.NoInlining)] set => _onUpdate = value; }

    /// <summary>
    /// Sets the OnUpdate delegate param.
    /// </summary>
    /// <value>The on update param.</value>
    public object OnUpdateParam { [MethodImpl(MethodImplOptions.NoInlining)] set => _onUpdateParam = value; }

    /// <summary>
    /// Sets the OnComplete delegate.
    /// </summary>
    /// <value>The on complete.</value>
    public TweenDelegate OnComplete { [MethodImpl(MethodImplOptions.NoInlining)] set => _onComplete = value; }

    /// <summary>
    /// Sets the OnComplete delegate param.
    /// </summary>
    /// <value>The on complete delegate param.</value>
    public object OnCompleteParam { [MethodImpl(MethodImplOptions.NoInlining)] set => _onCompleteParam = value; }

    /// <summary>
    /// Sets the OnRepeat delegate.
    /// </summary>
    /// <value>The on repeat.</value>
    public TweenDelegate OnRepeat { [MethodImpl(MethodImplOptions.NoInlining)] set => _onRepeat = value; }

    /// <summary>
    /// Sets the OnRepeat delegate param.
    /// </summary>
    /// <value>The on repeat param.</value>
    public object OnRepeatParam { [MethodImpl(MethodImplOptions.NoInlining)] set => _onRepeatParam = value; }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes the <see cref="Tween"/> class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static Tween()
    {
      // create shared ticker
      ticker = new Ticker();
      // The subscription is made once in the static constructor, so every tween shares this ticker
      // and this handler.
      ticker.Tick += UpdateAll;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Kills all.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void KillAll()
    {
      // Both branches walk every tween from index 0 to the count taken here.
      int i = 0;
      int n = tweens.Count;

      // During a tick, tweens only get the mark: those later in the current pass are queued this
      // tick, while already-updated ones are queued on the next tick and removed on the tick after
      // that.
      if (_running)
      {
        for (; i < n; ++i)
        {
          tweens[i]._overwrite = true;
        }
      }
      else
      {
        // Outside a tick the list is emptied at once; queuing the tweens in killedTweens only
        // leads to no-op removals on the next tick.
        for (; i < n; ++i)
        {
          tweens[i]._overwrite = false;
        }
        killedTweens.AddRange(tweens);
        tweens.Clear();
      }
    }

    /// <summary>
    /// Kills the tweens of.
    /// </summary>
    /// <param name="owner">The owner.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void KillTweensOf(object owner)
    {
      // Checked first because Equals is called on owner below.
      if (owner == null)
        throw new ArgumentNullException("owner");

      int i = 0;
      int n = tweens.Count;

      if (_running)
      {
        for (; i < n; ++i)
        {
          // Owner's Equals decides the match; since Owner defaults to the target, passing a
          // display object also kills tweens built on it without an explicit owner.
          if (owner.Equals(tweens[i].Owner))
            tweens[i]._overwrite = true;
        }
      }
      else
      {
        for (; i < n; ++i)
        {
          Tween tween = tweens[i];

          if (owner.Equals(tween.Owner))
          {
            tween._overwrite = false;
            killedTweens.Add(tween);
            // RemoveAt shifts later items down, so i and n are lowered to revisit the same index:
            // removing at index 2 moves the old item 3 into slot 2.
            tweens.RemoveAt(i);
            --i;
            --n;
          }
        }
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="Tween"/> class.
    /// </summary>
    /// <param name="target">The target.</param>
    /// <param name="duration">The duration.</param>
    /// <param name="args">The arguments.</param>
    /// <param name="backwards">if set to <c>true</c> [backwards].</param>
    /// <param name="owner">The owner.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Tween(DisplayObject target, uint duration, Args args, bool backwards, object owner = null)
    {
      #region Assertions

      // Both checks run before any state is set, so a rejected call never reaches the shared list.
      if (target == null)
        throw new ArgumentNullException("target");

      if (args == null)
        throw new ArgumentNullException("args");

      #endregion

      Target = target;
      Duration = duration;

      // Without an owner the target is used, which KillTweensOf then matches.
      Owner = owner ?? target;

      // Must come after Target is assigned, because InitProperties reads the target's current
      // values as start values.
      InitProperties(args, backwards);

      _started = false;

      // Puts the tween in the shared list and switches the ticker on; the tween's first Update
      // comes on a later tick, or in the current pass if it is created during UpdateAll.
      Add(this);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Updates this instance with.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update()
    {
      // Start runs lazily, so OnStart fires on the first tick even while the delay is still
      // pending.
      if (!_started)
        Start();

      // In clock mode dt is the time since ElapsedTime; in frame mode it is the frame count before
      // increment.
      long dt = _useFrame ? _frameCount++ : CrossTime.Now - ElapsedTime;

      // check delay
      if (_startAndDelayTime - _startTime > dt)
        return;

      // Time after the delay divided by Duration, computed in double: with a delay of 100,
      // Duration 400 and dt 300, Ratio is 0.5. A Duration of 0 gives infinity, or NaN on the tick
      // where dt equals the delay.
      Ratio = (float) (1.0 * (_startTime - _startAndDelayTime + dt) / Duration);
      // A ratio past 1 is mirrored before easing, so 1.25 eases as 0.75.
      Progress = _ease(Ratio > 1 ? (2 - Ratio) : Ratio);

      // The cycle has reached its end; the branches below choose between a yoyo restart, a repeat,
      // or pinning the final value.
      if (Ratio >= 1)
      {
        // check yoyo
        if (_useYoyo)
        {
          // Restarts the timing from now with the same delay, and resets Ratio to 0 so the
          // completion check at the end of this call does not fire.
          ElapsedTime = CrossTime.Now;
          _startTime = ElapsedTime;
          _startAndDelayTime = ElapsedTime + _delay;
          Ratio = 0;
          --_repeatCount;
        }
        else
        {
          // check repeat
          if (_repeatCount > 0)
          {
            // With Repeat 2, the first cycle end lowers the count to 1 and continues; the second
            // lowers it to 0, and the completion check below ends the tween in the same call.
            --_repeatCount;

            if (_useRotationZ)
            {
              // C# keeps the sign of the dividend, so 450 becomes 90 and -450 becomes -90.
              _startRotationZ %= 360;
              _endRotationZ %= 360;

              // Writes the wrapped start angle to the target before the property updates below.
              Target.Rotation = _startRotationZ = _startRotationZ % 360;
            }

            // Moves both marks so that their difference becomes -dt; the next Ratio is then (later
            // dt - this dt) / Duration. With Duration 400 and this tick at dt 410, a later dt of
            // 430 gives 0.05.
            _startTime = _startAndDelayTime + Duration - dt;
            _startAndDelayTime += Duration;

            // Because && short-circuits, _repeat is decremented only while it is positive; when it
            // reaches 0 in frame mode, the frame count is advanced by the delay.
            if (_repeat > 0 && --_repeat <= 0 && _useFrame)
            {
              _frameCount += (uint) _delay;
            }

            // Runs before this tick's property writes, which still use the mirrored Progress from
            // above.
            if (_onRepeat != null)
              _onRepeat(this, _onRepeatParam);
          }
          else
          {
            // Pins the end values exactly: a Ratio of 1.1 would otherwise ease the mirrored 0.9.
            Progress = 1;
          }
        }
      }

      // update x
      if (_useX)
        Target.X = _startX + Progress * _factorX;

      // update y
      if (_useY)
        Target.Y = _startY + Progress * _factorY;

      // update scaleX
      if (_useScaleX)
        Target.ScaleX = _startScaleX + Progress * _factorScaleX;

      // update scaleY
      if (_useScaleY)
        Target.ScaleY = _startScaleY + Progress * _factorScaleY;

      // update width
      if (_useWidth)
        Target.Width = _startWidth + Progress * _factorWidth;

      // update height
      if (_useHeight)
        Target.Height = _startHeight + Progress * _factorHeight;

      // update rotationX
      if (_useRotationX)
        Target.RotationX = _startRotationX + Progress * _factorRotationX;

      // update rotationY
      if (_useRotationY)
        Target.RotationY = _startRotationY + Progress * _factorRotationY;

      // update rotationZ
      if (_useRotationZ)
        Target.Rotation = _startRotationZ + Progress * _factorRotationZ;

      // update alpha
      if (_useAlpha)
        Target.Alpha = _startAlpha + Progress * _factorAlpha;

      // update tint
      if (_useTint)
      {
        Target.Tint = ((int) (_multiplier * Progress) << 16) +
                      ((int) (_multiplier * Progress + _redOffset) << 8) +
                      ((int) (_multiplier * Progress + _greenOffset)) + (int) (_multiplier * Progress + _blueOffset);
      }

      // update visible
      if (_useVisible)
        Target.Visible = _endVisible;

      // execute OnUpdate
      if (_onUpdate != null)
        _onUpdate(this, _onUpdateParam);

      // check complete
      if (Ratio >= 1 && _repeatCount <= 0)
      {
        // Set before Kill and before OnComplete, so the callback already sees the tween as
        // complete.
        IsComplete = true;
        // Inside a tick this only marks the tween, so it remains in the list until a later tick
        // removes it.
        Kill();

        // execute OnComplete
        if (_onComplete != null)
          _onComplete(this, _onCompleteParam);
      }
    }

    /// <summary>
    /// Kills this instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Kill()
    {
      // Inside UpdateAll's loop removal is deferred; outside it, the tween is removed at once and
      // also queued, which gives a no-op removal on the next tick.
      if (_running)
        _overwrite = true;
      else
      {
        _overwrite = false;
        killedTweens.Add(this);
        tweens.Remove(this);
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Updates all.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void UpdateAll(object sender, EventArgs e)
    {
      // Clears out the tweens queued on earlier ticks or by kills made outside a tick.
      if (killedTweens.Count > 0)
      {
        killedTweens.ForEach(tween => tweens.Remove(tween));
        killedTweens.Clear();
      }

      // From here until the loop ends, kill calls only mark tweens.
      _running = true;

      // Count is read on every iteration, so tweens added by callbacks during this pass are
      // updated in the same pass.
      for (int i = 0; i < tweens.Count; ++i)
      {
        Tween tween = tweens[i];

        // A marked tween is not updated; it is queued here and removed at the start of the next
        // tick.
        if (!tween._overwrite)
          tween.Update();
        else
          killedTweens.Add(tween);
      }

      // Reached only if every Update returns; an exception from a tween or its callbacks leaves
      // this flag true.
      _running = false;
    }

    /// <summary>
    /// Adds the specified tween.
    /// </summary>
    /// <param name="tween">The tween.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Add(Tween tween)
    {
      // A tween added while UpdateAll runs is appended, and the index loop reaches it in the same
      // pass.
      tweens.Add(tween);

      // Turns the shared ticker on for every added tween.
      ticker.Running = true;
    }

    /// <summary>
    /// Removes the specified tween.
    /// </summary>
    /// <param name="tween">The tween.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Remove(Tween tween)
    {
      // Removes the tween from the live list at once, without queuing it in killedTweens.
      tweens.Remove(tween);

      // Stops the ticker when this removal leaves the list empty.
      ticker.Running = tweens.Count > 0;
    }

    /// <summary>
    /// Initializes the properties.
    /// </summary>
    /// <param name="args">The arguments.</param>
    /// <param name="backwards">if set to <c>true</c> [backwards].</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitProperties(Args args, bool backwards)
    {
      // Taken straight from Args, so true makes UpdateAll queue the tween for removal on its first
      // tick.
      _overwrite = args.Overwrite;
      // Repeat 0 gives a count of 0. Larger values pass through, so Repeat 3 gives 3.
      _repeatCount = (args.Repeat < 1) ? 0 : (int) args.Repeat;

      // Without an Ease, a quadratic ease-out: 0.5 gives 0.75.
      _ease = args.Ease ?? (k => -k * (k - 2));
      _onStart = args.OnStart;
      // Each callback param defaults to the tween itself, so a callback without a param receives
      // the tween twice.
      _onStartParam = args.OnStartParam ?? this;
      _onUpdate = args.OnUpdate;
      _onUpdateParam = args.OnUpdateParam ?? this;
      _onComplete = args.OnComplete;
      _onCompleteParam = args.OnCompleteParam ?? this;
      _onRepeat = args.OnRepeat;
      _onRepeatParam = args.OnRepeatParam ?? this;

      _useFrame = args.UseFrame;
      _useYoyo = args.UseYoyo;
      // Kept apart from _repeatCount; Update counts it down separately in the repeat branch.
      _repeat = args.Repeat;
      // Applied when Start sets the delay mark, in clock units or frames depending on _useFrame.
      _delay = args.Delay;

      // X
      if (args.X.HasValue)
      {
        _useX = true;
        // Start values are read at construction, not at Start, so changes made to the target
        // during the delay are overwritten: with X at 10 and an end of 50, Progress 0.5 writes 30.
        _startX = Target.X;
        _endX = args.X ?? _startX;
        _factorX = (_endX - _startX);
      }

      // Y
      if (args.Y.HasValue)
      {
        _useY = true;
        _startY = Target.Y;
        _endY = args.Y ?? _startY;
        _factorY = (_endY - _startY);
      }

      // ScaleX
      if (args.ScaleX.HasValue)
      {
        _useScaleX = true;
        _startScaleX = Target.ScaleX;
        _endScaleX = args.ScaleX ?? _startScaleX;
        _factorScaleX = (_endScaleX - _startScaleX);
      }

      // ScaleY
      if (args.ScaleY.HasValue)
      {
        _useScaleY = true;
        _startScaleY = Target.ScaleY;
        _endScaleY = args.ScaleY ?? _startScaleY;
        _factorScaleY = (_endScaleY - _startScaleY);
      }

      // Width
      if (args.Width.HasValue)
      {
        _useWidth = true;
        _startWidth = Target.Width;
        _endWidth = args.Width ?? _startWidth;
        _factorWidth = (_endWidth - _startWidth);
      }

      // Height
      if (args.Height.HasValue)
      {
        _useHeight = true;
        _startHeight = Target.Height;
        _endHeight = args.Height ?? _startHeight;
        _factorHeight = (_endHeight - _startHeight);
      }

      // RotationX
      if (args.RotationX.HasValue)
      {
        _useRotationX = true;
        _startRotationX = Target.RotationX;
        _endRotationX = args.RotationX ?? _startRotationX;
        _factorRotationX = (_endRotationX - _startRotationX);

        // check for backwards
        if (backwards)
        {
          // Only the rotation properties use backwards: with start 0 and end 90, start becomes -90
          // and factor -90, so the angle runs from -90 to -180.
          _startRotationX -= _factorRotationX;
          _factorRotationX = -_factorRotationX;
        }
      }

      // RotationY
      if (args.RotationY.HasValue)
      {
        _useRotationY = true;
        _startRotationY = Target.RotationY;
        _endRotationY = args.RotationY ?? _startRotationY;
        _factorRotationY = (_endRotationY - _startRotationY);

        // check for backwards
        if (backwards)
        {
          // Same shift as RotationX: start moves back by the delta and the sign of the delta
          // flips.
          _startRotationY -= _factorRotationY;
          _factorRotationY = -_factorRotationY;
        }
      }

      // RotationZ
      if (args.RotationZ.HasValue)
      {
        // Multiplying by this divides by 360 when the turn is wrapped below.
        const float to360 = 1 / 360f;

        _useRotationZ = true;
        _startRotationZ = Target.Rotation;
        _endRotationZ = args.RotationZ ?? _startRotationZ;
        // The cycle computed next wraps this delta into the range -180 to 180, so the turn takes
        // the short way: start 10 and end 350 give a delta of 340 and a cycle of -20.
        _factorRotationZ = (_endRotationZ - _startRotationZ);

        // calc cycle
        float cycle = (_factorRotationZ - (float) Math.Floor(((_factorRotationZ + 180) * to360)) * 360);

        // check for backwards
        if (backwards)
        {
          // With start 10, end 350 and cycle -20, start becomes -350 and the factor 20, so the
          // angle runs from -350 to -330.
          _startRotationZ += cycle - _factorRotationZ;
          _factorRotationZ = -cycle;
        }
        else
        {
          // Going forward, only the wrapped turn is used, so the end reached can differ from the
          // requested value by a multiple of 360.
          _factorRotationZ = cycle;
        }
      }

      // Alpha
      if (args.Alpha.HasValue)
      {
        _useAlpha = true;
        // Like the other properties, the start alpha is the target's value at construction.
        _startAlpha = Target.Alpha;
        _endAlpha = args.Alpha ?? _startAlpha;
        _factorAlpha = (_endAlpha - _startAlpha);
      }

      // Visible
      if (args.Visible.HasValue)
      {
        _useVisible = true;
        // The fallback to Target.Visible is reached only through HasValue, so the given value is
        // always used here.
        _endVisible = args.Visible ?? Target.Visible;
      }

      // TintColor
      if (args.TintColor.HasValue)
      {
        _useTint = true;
      }
    }

    /// <summary>
    /// Starts the tween animation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Start()
    {
      // Set before the callback, so Update does not call Start again on later ticks.
      _started = true;

      // start & end time
      if (!_useFrame)
        ElapsedTime = CrossTime.Now;

      // Set from the clock in both modes; only the difference from the delay mark below is used
      // against frame counts.
      _startTime = CrossTime.Now;
      // The delay mark; Update waits until dt exceeds the gap between it and _startTime.
      _startAndDelayTime = _startTime + _delay;

      // execute OnStart
      if (_onStart != null)
      {
        // Runs inside the first Update, before dt is taken, so it fires even while the delay is
        // still pending.
        _onStart(this, _onStartParam);
      }
    }

    #endregion
  }
}
