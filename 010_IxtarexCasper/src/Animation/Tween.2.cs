/*
 * Tweens display properties of one DisplayObject (position, scale, size, rotation, alpha,
 * visibility, tint, and brightness, contrast and saturation through a colour-matrix filter) over a
 * duration counted in ticker time or in frames. To and From construct a tween, which captures
 * start values and deltas, then Start stamps the clock, runs one Update at once and adds the tween
 * to a static list. The first Add subscribes UpdateAll to the Ticker; each tick drops queued
 * tweens, updates the rest and unsubscribes once none remain. Update eases progress into Ratio,
 * writes the properties, fires callbacks, then repeats or completes.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Geom;
#endregion

namespace Ixtarex.Casper.Animation
{
    public partial class Tween
    {
        #region Static Fields
        /// <summary>
        /// True while UpdateAll is subscribed to ticker.Tick. Add checks it so the handler is
        /// attached only once, and UpdateAll clears it when it detaches.
        /// </summary>
        private static bool _running;
        private static readonly List<Tween> tweens = new List<Tween>();
        /// <summary>
        /// This is the removal queue that Remove fills. It is drained into tweens only at the start
        /// of UpdateAll, so Remove itself never shortens tweens while the update loop runs.
        /// </summary>
        private static readonly List<Tween> killedTweens = new List<Tween>();
        private static readonly Ticker ticker = Ticker.Instance;
        #endregion

        #region Variables
        private EaseDelegate _ease;

        /// <summary>
        /// Counts the cycles finished so far. Under yoyo, an odd count makes the current cycle run
        /// backwards.
        /// </summary>
        private int _repeatCount;
        /// <summary>
        /// The frame clock. In frame mode each Update increments it, and Start and each repeat
        /// reset it to 0.
        /// </summary>
        private uint _frameCount;
        /// <summary>
        /// The delay is added to the start time only by Start, so repeats begin without it.
        /// </summary>
        private uint _delay;
        /// <summary>
        /// The number of repeats still to run after the current cycle. It counts down to 0, and
        /// Kill sets it to 0.
        /// </summary>
        private uint _repeat;
        private long _startTime;
        /// <summary>
        /// Start time plus delay. ElapsedTime is measured from here, so it is negative while the
        /// delay runs.
        /// </summary>
        private long _startAndDelayTime;

        private bool _useFrame;
        private bool _useYoyo;
        private bool _overwrite;
        private bool _useBrightness;
        private bool _useSaturation;
        private bool _useContrast;
        private bool _useTint;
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

        /// <summary>
        /// The target's colour transform when the tint was set up. Its red multiplier and channel
        /// offsets are the tint's starting point, and the fields below hold the deltas from it.
        /// </summary>
        private ColorTransform _colorTransform;
        private float _multiplier;
        private float _redOffset;
        private float _greenOffset;
        private float _blueOffset;

        /// <summary>
        /// End factors for brightness, contrast and saturation. Update scales each by Ratio, so
        /// they start from 0, not from whatever filter the target already has.
        /// </summary>
        private float _factorBrightness;
        private float _factorContrast;
        private float _factorSaturation;

        /// <summary>
        /// Set by the first Update past the delay check, so OnStart fires once even across repeats.
        /// </summary>
        private bool _started;
        #endregion

        #region Public Static Methods
        /// <summary>
        /// This overload ignores args.Duration. The returned tween is already running and has had
        /// its first Update.
        /// </summary>
        public static Tween To(DisplayObject target, uint duration, Args args, object owner = null)
        {
            Tween tween = new Tween(target, duration, args, false, owner);
            tween.Start();
            return tween;
        }

        /// <summary>
        /// The duration comes from args.Duration.
        /// </summary>
        public static Tween To(DisplayObject target, Args args, object owner = null)
        {
            Tween tween = new Tween(target, args.Duration, args, false, owner);
            tween.Start();
            return tween;
        }

        /// <summary>
        /// Like To, but X and Y run from the args values back to the target's current ones. The
        /// other properties still run toward the args values.
        /// </summary>
        public static Tween From(DisplayObject target, uint duration, Args args, object owner = null)
        {
            Tween tween = new Tween(target, duration, args, true, owner);
            tween.Start();
            return tween;
        }

        public static Tween From(DisplayObject target, Args args, object owner = null)
        {
            Tween tween = new Tween(target, args.Duration, args, true, owner);
            tween.Start();
            return tween;
        }

        /// <summary>
        /// Empties both lists at once, without firing callbacks or setting IsComplete. The Tick
        /// handler stays attached until the next UpdateAll finds the list empty.
        /// </summary>
        public static void KillAll()
        {
            tweens.Clear();
            killedTweens.Clear();
        }

        /// <summary>
        /// Owner is compared by reference. Matching tweens are queued and leave the list at the
        /// next tick.
        /// </summary>
        public static void KillTweensOf(object owner)
        {
            tweens.ForEach(tween =>
            {
                if (tween.Owner == owner) tween.Kill();
            });
        }
        #endregion

        #region Constructor and Destructor
        public Tween(DisplayObject target, uint duration, Args args, bool backwards, object owner = null)
        {
            // Target must be set before InitProperties, which reads the target's current values as
            // start points.
            Target = target;
            // Without an owner the target is the owner, so KillTweensOf(target) also finds this
            // tween.
            Owner = owner ?? target;

            Duration = duration;
            InitProperties(args, backwards);
            // The new tween is not in the list yet, so this kills only earlier tweens on the same
            // target. Overwrite defaults to true in Args.
            if (_overwrite)
            {
                tweens.ForEach(tween =>
                {
                    if (tween.Target == target) tween.Kill();
                });
            }
            FlashEngine.Instance.OnObjectCreated(this);
        }

        ~Tween()
        {
            Owner = null;
            Target = null;

            OnStart = null;
            OnStartParam = null;

            OnUpdate = null;
            OnUpdateParam = null;

            OnComplete = null;
            OnCompleteParam = null;
        }
        #endregion

        #region Public Properties
        public object Owner { get; private set; }

        public DisplayObject Target { get; private set; }

        public bool IsComplete { get; private set; }

        public uint Duration { get; private set; }

        /// <summary>
        /// Time or frames since the start point. It is negative during the delay and clamped to
        /// Duration at the end.
        /// </summary>
        public long ElapsedTime { get; private set; }

        /// <summary>
        /// The eased progress. An overshooting ease can take it outside 0 to 1, and under yoyo it
        /// is inverted on odd cycles.
        /// </summary>
        public float Ratio { get; private set; }

        public float Progress { get; private set; }

        public TweenDelegate OnStart { get; set; }

        public object OnStartParam { get; set; }

        public TweenDelegate OnUpdate { get; set; }

        public object OnUpdateParam { get; set; }

        public TweenDelegate OnComplete { get; set; }

        public object OnCompleteParam { get; set; }

        public TweenDelegate OnRepeat { get; set; }

        public object OnRepeatParam { get; set; }
        #endregion

        #region Public Methods
        public void Update()
        {
            // In frame mode the clock is the pre-incremented _frameCount, so each call counts one
            // frame. E.g. with Duration 10 and no delay, the call inside Start sees 1, and the
            // tenth call sees 10 and finishes.
            ElapsedTime = (long)(_useFrame ? ++_frameCount : ticker.GetElapsedTime()) - _startAndDelayTime;
            // Before the start point, or exactly at it with a non-zero Duration, Ratio is 0. With
            // a delay the method returns here, leaving the target and callbacks untouched. With no
            // delay it falls through, so Start writes the start values at once; this is how From
            // puts X and Y at the args values.
            if (ElapsedTime < 0 || (ElapsedTime == 0 && Duration > 0))
            {
                Progress = 0.0f;
                Ratio = 0.0f;
                if (_delay > 0)
                    return;
            }
            else if (ElapsedTime < Duration)
            {
                // E.g. 250 of 1000 gives Progress 0.25 and, with DefaultEase, Ratio −0.25 × (0.25
                // − 2) = 0.4375.
                Progress = ElapsedTime / (float)Duration;
                Ratio = _ease(Progress);
            }
            else
            {
                // Clamping makes the last step land exactly on the end values, and lets the
                // ElapsedTime != Duration test below catch a tick that jumps past the end. With
                // Duration 0, the first step past the delay lands here.
                ElapsedTime = Duration;
                Progress = 1.0f;
                Ratio = 1.0f;
                // Visible changes only at the end of the last cycle, never during the run.
                if (_useVisible && _repeat == 0)
                    Target.Visible = _endVisible;
            }
            // E.g. with Repeat 1 and yoyo, cycle 0 runs from start to end and cycle 1 runs from
            // end back to start.
            if (_useYoyo && (_repeatCount % 2 == 1))
                Ratio = 1 - Ratio;
            // Each property is start + Ratio × delta. Ratio 0 gives the start value, 1 gives the
            // end value, and an overshooting ease goes beyond it.
            if (_useX)
                Target.X = _startX + (Ratio * _factorX);
            if (_useY)
                Target.Y = _startY + (Ratio * _factorY);
            if (_useScaleX)
                Target.ScaleX = _startScaleX + (Ratio * _factorScaleX);
            if (_useScaleY)
                Target.ScaleY = _startScaleY + (Ratio * _factorScaleY);
            if (_useWidth)
                Target.Width = _startWidth + (Ratio * _factorWidth);
            if (_useHeight)
                Target.Height = _startHeight + (Ratio * _factorHeight);
            if (_useRotationX)
                Target.RotationX = _startRotationX + (Ratio * _factorRotationX);
            if (_useRotationY)
                Target.RotationY = _startRotationY + (Ratio * _factorRotationY);
            if (_useRotationZ)
                Target.RotationZ = _startRotationZ + (Ratio * _factorRotationZ);
            if (_useAlpha)
                Target.Alpha = _startAlpha + (Ratio * _factorAlpha);
            if (_useTint)
            {
                // One multiplier, built from the red channel, is used for red, green and blue.
                // E.g. tint 0xFF0000 at strength 0.5 on a transform with multiplier 1 and offsets
                // 0 gives _multiplier −0.5 and red offset delta 127.5. Ratio 0.5 then yields
                // multiplier 0.75 and red offset 63.75, and Ratio 1 yields 0.5 and 127.5.
                float mult = (_multiplier * Ratio) + _colorTransform.red.X;
                // A new transform is built on each call. Alpha is copied from the target's current
                // transform, so the tint leaves alpha as it is.
                Target.ColorTransform = new ColorTransform(
                    new Vector2(mult, (_redOffset * Ratio) + _colorTransform.red.Y),
                    new Vector2(mult, (_greenOffset * Ratio) + _colorTransform.green.Y),
                    new Vector2(mult, (_blueOffset * Ratio) + _colorTransform.blue.Y),
                    new Vector2(Target.ColorTransform.alpha.X, Target.ColorTransform.alpha.Y));
            }
            if (_useBrightness || _useContrast || _useSaturation)
            {
                // The filter matrix is rebuilt from identity each call, with each factor scaled by
                // Ratio.
                SetColorMatrix(Target, _factorBrightness * Ratio, _factorContrast * Ratio, _factorSaturation * Ratio);
            }
            // OnStart fires on the first Update past the delay check. That can be the call inside
            // Start, before To or From returns.
            if (!_started)
            {
                _started = true;
                OnStart?.Invoke(this, OnStartParam);
            }
            OnUpdate?.Invoke(this, OnUpdateParam);
            // Only the step that reached Duration goes on to repeat or finish.
            if (ElapsedTime != Duration) return;
            if (_repeat > 0)
            {
                // Restarts the clock for the next cycle without the delay. In frame mode
                // _startTime reads the just-zeroed _frameCount, so the next call sees frame 1.
                _frameCount = 0;
                _repeatCount += 1;
                _startTime = _useFrame ? _frameCount : ticker.GetElapsedTime();
                _startAndDelayTime = _startTime;
                _repeat -= 1;
                OnRepeat?.Invoke(this, OnRepeatParam);
            }
            else
            {
                // The tween is marked and queued before OnComplete, so the callback can start
                // another tween on the same target. The list drops this tween at the next tick.
                IsComplete = true;
                Remove(this);
                OnComplete?.Invoke(this, OnCompleteParam);
            }
        }

        /// <summary>
        /// Stops further repeats and queues removal; no callback fires. The tween stays in the list
        /// until the next UpdateAll purges it.
        /// </summary>
        public void Kill()
        {
            IsComplete = true;
            _repeat = 0;
            Remove(this);
        }
        #endregion

        #region Private Methods
        #region AdvancedTween
        private static void UpdateAll(object sender, EventArgs e)
        {
            if (tweens.Count > 0)
            {
                // Purging before the loop means a tween that finished or was killed in an earlier
                // tick gets no further Update.
                killedTweens.ForEach(tween => { tweens.Remove(tween); });
                killedTweens.Clear();
            }
            // The count is taken once, so tweens that callbacks add during the loop are appended
            // past it and first update next tick. The bounds check covers the list shrinking
            // mid-loop, as KillAll from a callback would cause.
            int i = tweens.Count;
            while (--i > -1)
                if (i < tweens.Count) tweens[i].Update();
            if (tweens.Count == 0 && _running)
            {
                _running = false;
                ticker.Tick -= UpdateAll;
            }
        }

        /// <summary>
        /// Attaches UpdateAll when the first tween arrives; _running prevents a second
        /// subscription.
        /// </summary>
        private static void Add(Tween tween)
        {
            tweens.Add(tween);
            if (_running) return;
            _running = true;
            ticker.Tick += UpdateAll;
        }

        private static void Remove(Tween tween)
        {
            killedTweens.Add(tween);
        }

        /// <summary>
        /// Starts from identity and applies saturation, then brightness, then contrast to the
        /// colours, and writes the result into the target's colour-matrix filter.
        /// </summary>
        private static void SetColorMatrix(DisplayObject target, float brightness = 0f, float contrast = 0f, float saturation = 0f)
        {
            ColorMatrixFilter colorMatrixFilter = GetColorMatrixFilter(target);
            SetRawMatrix(SetContrast(SetBrightness(SetSaturation(new[] {
                1.0f, 0.0f, 0.0f, 0.0f, 0.0f,
                0.0f, 1.0f, 0.0f, 0.0f, 0.0f,
                0.0f, 0.0f, 1.0f, 0.0f, 0.0f,
                0.0f, 0.0f, 0.0f, 1.0f, 0.0f
            }, saturation), brightness), contrast), colorMatrixFilter);
            // The filter list is replaced by this single filter, so any other filters on the
            // target are dropped.
            target.Filters = new Filter[] { colorMatrixFilter };
        }

        /// <summary>
        /// The 20 floats are four rows of five: four channel coefficients, then an offset. The
        /// first four columns become the rows of the 4×4 Matrix, so it holds the transpose, and the
        /// fifth column becomes Matrix4.
        /// </summary>
        private static void SetRawMatrix(float[] rawMatrix, ColorMatrixFilter colorMatrixFilter)
        {
            Matrix.Row row1 = new Matrix.Row(rawMatrix[0], rawMatrix[5], rawMatrix[10], rawMatrix[15]);
            Matrix.Row row2 = new Matrix.Row(rawMatrix[1], rawMatrix[6], rawMatrix[11], rawMatrix[16]);
            Matrix.Row row3 = new Matrix.Row(rawMatrix[2], rawMatrix[7], rawMatrix[12], rawMatrix[17]);
            Matrix.Row row4 = new Matrix.Row(rawMatrix[3], rawMatrix[8], rawMatrix[13], rawMatrix[18]);
            Matrix matrix4x4 = new Matrix(ref row1, ref row2, ref row3, ref row4);
            Vector4 matrix4x1 = new Vector4(rawMatrix[4], rawMatrix[9], rawMatrix[14], rawMatrix[19]);
            colorMatrixFilter.Matrix = matrix4x4;
            colorMatrixFilter.Matrix4 = matrix4x1;
        }

        /// <summary>
        /// Reuses the last ColorMatrixFilter found on the target, so that filter is updated in
        /// place. A null target, or none found, gives a new filter.
        /// </summary>
        private static ColorMatrixFilter GetColorMatrixFilter(DisplayObject target)
        {
            ColorMatrixFilter colorMatrixFilter = null;
            if (target != null)
                foreach (Filter filter in target.Filters)
                    if (filter is ColorMatrixFilter)
                        colorMatrixFilter = filter as ColorMatrixFilter;
            return colorMatrixFilter ?? new ColorMatrixFilter();
        }

        private static float[] SetSaturation(float[] sourceMatrix, float factor)
        {
            // Saturation s becomes s + 1, and the grey share −s is spread over the three channel
            // weights. E.g. s = −1 gives factor 0 and every row equal to the weights, so the
            // output is grey; s = 0 gives identity.
            factor++;
            float greyShare = 1.0f - factor;
            float redGreyWeight = greyShare * 0.212671f;
            float greenGreyWeight = greyShare * 0.71516f;
            float blueGreyWeight = greyShare * 0.072169f;
            float[] factorMatrix = new[] {
                redGreyWeight + factor, greenGreyWeight, blueGreyWeight, 0.0f, 0.0f,
                redGreyWeight, greenGreyWeight + factor, blueGreyWeight, 0.0f, 0.0f,
                redGreyWeight, greenGreyWeight, blueGreyWeight + factor, 0.0f, 0.0f,
                0.0f, 0.0f, 0.0f, 1.0f, 0.0f
            };
            return MixMatrix(factorMatrix, sourceMatrix);
        }

        private static float[] SetBrightness(float[] sourceMatrix, float factor)
        {
            // These steps cancel out (b → b + 1 → 100b → b), so brightness b becomes an offset of
            // b on red, green and blue. E.g. 0.2 gives offset 0.2.
            factor++;
            factor = (factor * 100f) - 100f;
            factor *= 0.01f;
            float[] factorMatrix = new[] {
                1.0f, 0.0f, 0.0f, 0.0f, factor,
                0.0f, 1.0f, 0.0f, 0.0f, factor,
                0.0f, 0.0f, 1.0f, 0.0f, factor,
                0.0f, 0.0f, 0.0f, 1.0f, 0.0f
            };
            return MixMatrix(factorMatrix, sourceMatrix);
        }

        private static float[] SetContrast(float[] sourceMatrix, float factor)
        {
            // Contrast c scales red, green and blue by c + 1.01 and offsets them by (1 − scale) ×
            // 0.128. E.g. c = 0.5 gives scale 1.51 and offset −0.06528. c = 0 gives scale 1.01 and
            // offset −0.00128, which is not identity.
            factor++;
            factor += 0.01f;
            float offset = (1.0f - factor) * 128f;
            offset *= 0.001f;
            float[] factorMatrix = new[] {
                factor, 0.0f, 0.0f, 0.0f, offset,
                0.0f, factor, 0.0f, 0.0f, offset,
                0.0f, 0.0f, factor, 0.0f, offset,
                0.0f, 0.0f, 0.0f, 1.0f, 0.0f
            };
            return MixMatrix(factorMatrix, sourceMatrix);
        }

        /// <summary>
        /// Multiplies two 4×5 matrices as if each had a fifth row (0, 0, 0, 0, 1), so the result is
        /// matrix1 × matrix2 and matrix1's adjustment is applied after matrix2's. The result is a
        /// new array, and neither input is changed.
        /// </summary>
        private static float[] MixMatrix(float[] matrix1, float[] matrix2)
        {
            float[] matrix = new float[20];
            int startRow = 0;
            int j = 0;
            while (j < 4)
            {
                for (int index = 0; index < 5; ++index)
                {
                    // Only the offset column picks up matrix1's own offset, which is the term from
                    // the implied fifth row.
                    float offset = index == 4 ? matrix1[startRow + 4] : 0.0f;
                    matrix[startRow + index] = (matrix1[startRow] * matrix2[index]) + (matrix1[startRow + 1] * matrix2[index + 5])
                        + (matrix1[startRow + 2] * matrix2[index + 10]) + (matrix1[startRow + 3] * matrix2[index + 15]) + offset;
                }
                ++j;
                startRow += 5;
            }
            return matrix;
        }
        #endregion

        #region Start Tween
        /// <summary>
        /// Records which properties the args set, where null means the property is left alone. It
        /// copies callbacks and timing, reads the target's current values as start points and
        /// stores end − start as each delta.
        /// </summary>
        private void InitProperties(Args args, bool backwards)
        {
            _useX = args.X.HasValue;
            _useY = args.Y.HasValue;
            _useScaleX = args.ScaleX.HasValue;
            _useScaleY = args.ScaleY.HasValue;
            _useWidth = args.Width.HasValue;
            _useHeight = args.Height.HasValue;
            _useRotationX = args.RotationX.HasValue;
            _useRotationY = args.RotationY.HasValue;
            _useRotationZ = args.RotationZ.HasValue;
            _useAlpha = args.Alpha.HasValue;
            _useVisible = args.Visible.HasValue;
            _useFrame = args.UseFrame;
            _useYoyo = args.UseYoyo;
            _useBrightness = args.Brightness.HasValue;
            _useSaturation = args.Saturation.HasValue;
            _useContrast = args.Contrast.HasValue;
            _useTint = args.TintColor.HasValue;
            _overwrite = args.Overwrite;
            _repeat = args.Repeat;
            _delay = args.Delay;

            OnComplete = args.OnComplete;
            OnCompleteParam = args.OnCompleteParam;

            OnStart = args.OnStart;
            OnStartParam = args.OnStartParam;

            OnUpdate = args.OnUpdate;
            OnUpdateParam = args.OnUpdateParam;

            OnRepeat = args.OnRepeat;
            OnRepeatParam = args.OnRepeatParam;

            if (_useX)
            {
                // backwards (From) swaps only X and Y: the args value becomes the start and the
                // current position becomes the end.
                _endX = !backwards ? args.X.Value : Target.X;
                _startX = !backwards ? Target.X : args.X.Value;
                _factorX = _endX - _startX;
            }
            if (_useY)
            {
                _endY = !backwards ? args.Y.Value : Target.Y;
                _startY = !backwards ? Target.Y : args.Y.Value;
                _factorY = _endY - _startY;
            }
            if (_useScaleX)
            {
                // ScaleX and every property after it ignore backwards.
                _endScaleX = args.ScaleX.Value;
                _startScaleX = Target.ScaleX;
                _factorScaleX = _endScaleX - _startScaleX;
            }
            if (_useScaleY)
            {
                _endScaleY = args.ScaleY.Value;
                _startScaleY = Target.ScaleY;
                _factorScaleY = _endScaleY - _startScaleY;
            }
            if (_useWidth)
            {
                _endWidth = args.Width.Value;
                _startWidth = Target.Width;
                _factorWidth = _endWidth - _startWidth;
            }
            if (_useHeight)
            {
                _endHeight = args.Height.Value;
                _startHeight = Target.Height;
                _factorHeight = _endHeight - _startHeight;
            }
            if (_useRotationX)
            {
                _endRotationX = args.RotationX.Value;
                _startRotationX = Target.RotationX;
                _factorRotationX = _endRotationX - _startRotationX;
            }
            if (_useRotationY)
            {
                _endRotationY = args.RotationY.Value;
                _startRotationY = Target.RotationY;
                _factorRotationY = _endRotationY - _startRotationY;
            }
            if (_useRotationZ)
            {
                _endRotationZ = args.RotationZ.Value;
                _startRotationZ = Target.RotationZ;
                _factorRotationZ = _endRotationZ - _startRotationZ;
            }
            if (_useAlpha)
            {
                _endAlpha = args.Alpha.Value;
                _startAlpha = Target.Alpha;
                _factorAlpha = _endAlpha - _startAlpha;
            }
            if (_useVisible) _endVisible = args.Visible.Value;
            // Brightness, saturation and contrast keep only the end factor; their start is always
            // 0.
            if (_useBrightness) _factorBrightness = args.Brightness.Value;
            if (_useSaturation) _factorSaturation = args.Saturation.Value;
            if (_useContrast) _factorContrast = args.Contrast.Value;
            if (_useTint)
            {
                _colorTransform = Target.ColorTransform;
                // TintColor is read as 0xRRGGBB. Each channel times strength becomes the end
                // offset, and the deltas are taken against the current transform.
                int color = args.TintColor.Value;
                // Without TintStrength the current red multiplier is used. So a transform with
                // multiplier 1 tints fully, ending at multiplier 0 with offsets equal to the
                // colour channels.
                float strength = args.TintStrength ?? _colorTransform.red.X;
                _multiplier = 1.0f - strength - _colorTransform.red.X;
                _redOffset = (((color >> 16) & 0xFF) * strength) - _colorTransform.red.Y;
                _greenOffset = (((color >> 8) & 0xFF) * strength) - _colorTransform.green.Y;
                _blueOffset = ((color & 0xFF) * strength) - _colorTransform.blue.Y;
            }
            _ease = args.Ease ?? new EaseDelegate(DefaultEase);
        }

        /// <summary>
        /// A quadratic ease-out: 0 → 0, 0.5 → 0.75, 1 → 1.
        /// </summary>
        private float DefaultEase(float k)
        {
            return -k * (k - 2);
        }

        private void Start()
        {
            _frameCount = 0;
            _startTime = _useFrame ? _frameCount : ticker.GetElapsedTime();
            _startAndDelayTime = _startTime + _delay;
            _started = false;
            IsComplete = false;
            // Update runs before Add. So a tween that ends at once (Duration 0, no delay) is
            // queued for removal before it joins the list, and the next tick purges it before it
            // updates again. Its OnStart and OnComplete fire before To or From returns.
            Update();
            Add(this);
        }
        #endregion
        #endregion

        #region Public Nested Classes
        public delegate float EaseDelegate(float k);

        /// <summary>
        /// param is the matching *Param value copied from Args.
        /// </summary>
        public delegate void TweenDelegate(Tween tween, object param);
        
        /// <summary>
        /// Settings for one tween; a null property leaves that property of the target untouched.
        /// </summary>
        public class Args
        {
            public float? X { get; set; }

            public float? Y { get; set; }

            public float? ScaleX { get; set; }

            public float? ScaleY { get; set; }

            public float? Width { get; set; }

            public float? Height { get; set; }

            public float? RotationX { get; set; }

            public float? RotationY { get; set; }

            public float? RotationZ { get; set; }

            public float? Brightness { get; set; }

            public float? Saturation { get; set; }

            public float? Contrast { get; set; }

            public float? Alpha { get; set; }

            public bool? Visible { get; set; }

            /// <summary>
            /// Packed as 0xRRGGBB.
            /// </summary>
            public int? TintColor { get; set; }

            public float? TintStrength { get; set; }

            /// <summary>
            /// Counted in frames when UseFrame is true, otherwise in the Ticker's elapsed-time
            /// units. Only the To and From overloads without a duration argument read it.
            /// </summary>
            public uint Duration { get; set; }

            /// <summary>
            /// Waited once before the first cycle, in the same units as Duration.
            /// </summary>
            public uint Delay { get; set; }

            /// <summary>
            /// Extra cycles after the first; e.g. 2 runs three cycles.
            /// </summary>
            public uint Repeat { get; set; }

            public bool UseFrame { get; set; }

            public bool UseYoyo { get; set; }

            /// <summary>
            /// When true, a new tween kills earlier tweens on the same target.
            /// </summary>
            public bool Overwrite { get; set; } = true;

            public EaseDelegate Ease { get; set; }

            public TweenDelegate OnComplete { get; set; }

            /// <summary>
            /// The other form the baseball menus give a tween in: the target, and its start and end values as an
            /// object with members named like the target's (x, y, alpha, ...); see MenuPlus.AddTween.
            /// </summary>
            public DisplayObject AnimatedInstance { get; set; }

            public object StartValues { get; set; }

            public object EndValues { get; set; }

            public TweenDelegate OnCompleteDelegate { get; set; }

            public object OnCompleteParam { get; set; }

            public TweenDelegate OnStart { get; set; }

            public object OnStartParam { get; set; }

            public TweenDelegate OnUpdate { get; set; }

            public object OnUpdateParam { get; set; }
            
            public TweenDelegate OnRepeat { get; set; }

            public object OnRepeatParam { get; set; }
        }
        #endregion
    }
}
