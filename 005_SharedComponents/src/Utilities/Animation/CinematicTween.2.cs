/*
 * Tweens a GameObject's position, rotation and scale from its current transform to target values,
 * or with From, from given values back to the current ones. To and From build a tween: its
 * constructor reads Args through InitProperties and may kill other tweens on the same target, then
 * Start runs a first Update and adds the tween to the static list. While that list is non-empty,
 * UpdateAll is subscribed to the shared Ticker and advances each tween once per tick, deferring
 * removals through targetsRemoved until the next tick. Time is counted in ticker elapsed time or,
 * with UseFrame, in calls to Update.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;

namespace SharedComponents.Utilities.Animation
{
    public class CinematicTween
    {

        /// <summary>
        /// Options for one tween. Position, Rotation and Scale left null are not animated unless
        /// Transform supplies them.
        /// </summary>
        public class Args
        {
            public uint Duration { get; set; } = 0;
            public uint Delay { get; set; } = 0;
            public uint Repeat { get; set; } = 0;
            public bool UseFrame { get; set; } = false;
            public bool UseYoyo { get; set; } = false;
            public bool Overwrite { get; set; } = true;
            public bool UseWorldTransform { get; set; } = false;
            /// <summary>
            /// Maps linear progress 0..1 to the ratio that is applied; null selects DefaultEase.
            /// </summary>
            public CinematicEaseDelegate Ease { get; set; } = null;

            public CinematicTweenDelegate OnComplete { get; set; } = null;
            public object OnCompleteParam { get; set; } = null;
            public CinematicTweenDelegate OnStart { get; set; } = null;
            public object OnStartParam { get; set; } = null;
            public CinematicTweenDelegate OnUpdate { get; set; } = null;
            public object OnUpdateParam { get; set; } = null;
            public CinematicTweenDelegate OnRepeat { get; set; } = null;
            public object OnRepeatParam { get; set; } = null;

            /// <summary>
            /// Only fills in whichever of Position, Rotation and Scale are still null when
            /// InitProperties runs.
            /// </summary>
            public Transform? Transform { get; set; } = null;
            public Vector3? Position { get; set; } = null;
            public Quaternion? Rotation { get; set; } = null;
            public Vector3? Scale { get; set; } = null;
        }

        static readonly Ticker ticker = Ticker.Instance;
        /// <summary>
        /// Tweens advanced by UpdateAll. Entries are taken out only at the start of UpdateAll, from
        /// targetsRemoved, so a removal never changes the list while it is being walked.
        /// </summary>
        static readonly List<CinematicTween> tweens = new List<CinematicTween>();
        static readonly List<CinematicTween> targetsRemoved = new List<CinematicTween>();
        /// <summary>
        /// True while UpdateAll is subscribed to ticker.Tick; keeps Add from subscribing twice.
        /// </summary>
        static bool _running = false;

        CinematicEaseDelegate _ease;
        int _frameCount;
        int _repeatCount;
        uint _delay;
        uint _repeat;
        long _startTime;
        long _startAndDelayTime;
        bool _useFrame;
        bool _useYoyo;
        bool _overwrite;
        bool _useWorldTransform;
        /// <summary>
        /// Copy of the target's world or local transform, taken at construction. Transform is a
        /// value type, so Update changes this copy and writes all of it back, and parts that are
        /// not tweened keep their construction-time values.
        /// </summary>
        Transform _transform;
        //
        bool _usePosition;
        Vector3 _startPosition;
        /// <summary>
        /// End minus start, so the position is start + Ratio * factor; an ease that overshoots past
        /// 0 or 1 carries the position past the endpoints.
        /// </summary>
        Vector3 _factorPosition;
        Vector3 _endPosition;
        //
        bool _useRotation;
        Quaternion _startRotation;
        Quaternion _endRotation;
        //
        bool _useScale;
        Vector3 _startScale;
        Vector3 _factorScale;
        Vector3 _endScale;
        //
        bool _started;

        /// <summary>
        /// Drops every tween without calling Kill, so IsComplete is not set on them; the next tick
        /// finds the list empty and unsubscribes from the ticker.
        /// </summary>
        public static void KillAll()
        {
            tweens.Clear();
            targetsRemoved.Clear();
        }

        /// <summary>
        /// Matches on Target or Owner. Owner defaults to the target, so passing a GameObject also
        /// matches tweens that were started with no owner.
        /// </summary>
        public static void KillTweensOf(object owner)
        {
            tweens.ForEach((tween)=> {
                if (tween.Target == owner || tween.Owner == owner)
                {
                    tween.Kill();
                }
            });
        }

        public object Owner { get; private set; }
        public GameObject Target { get; private set; } = null;
        public bool IsComplete { get; private set; } = false;
        public uint Duration { get; private set; } = 0;
        public long ElapsedTime { get; private set; } = 0;
        public float Ratio { get; private set; } = 0;
        public float Progress { get; private set; } = 0;
        public CinematicTweenDelegate OnStart { get; set; } = null;
        public object OnStartParam { get; set; } = null;
        public CinematicTweenDelegate OnUpdate { get; set; } = null;
        public object OnUpdateParam { get; set; } = null;
        public CinematicTweenDelegate OnComplete { get; set; } = null;
        public object OnCompleteParam { get; set; } = null;
        public CinematicTweenDelegate OnRepeat { get; set; } = null;
        public object OnRepeatParam { get; set; } = null;

        /// <summary>
        /// InitProperties runs before the overwrite loop, so start values are read from the
        /// transform as any earlier tween left it. The new tween is not in the list yet, so the
        /// loop cannot kill it; killed tweens leave the list on the next tick.
        /// </summary>
        public CinematicTween(GameObject target, uint duration, Args args, bool backwards, object owner = null)
        {
            Target = target;
            Owner = owner ?? target;
            Duration = duration;
            InitProperties(args, backwards);
            if (_overwrite)
            {
                tweens.ForEach((tween)=> {
                    if (tween.Target == target)
                    {
                        tween.Kill();
                    }
                });
            }
            FlashEngine.Instance.OnObjectCreated(this);
        }

        ~CinematicTween()
        {
            Owner = null;
            Target = null;
        }

        /// <summary>
        /// The duration parameter is used instead of args.Duration, which only the overload without
        /// a duration reads.
        /// </summary>
        public static CinematicTween To(GameObject target, uint duration, Args args, object owner = null)
        {
            CinematicTween instanceTween = new CinematicTween(target, duration, args, false, owner);
            instanceTween.Start();
            return instanceTween;
        }

        public static CinematicTween To(GameObject target, Args args, object owner = null)
        {
            CinematicTween instanceTween = new CinematicTween(target, args.Duration, args, false, owner);
            instanceTween.Start();
            return instanceTween;
        }

        /// <summary>
        /// Copies the translation, rotation and scale of transform into args, replacing any the
        /// caller set and changing the caller's Args object.
        /// </summary>
        public static CinematicTween To(GameObject target, uint duration, Transform transform, Args args, object owner = null)
        {
            args.Position = transform.Translation;
            args.Rotation = transform.Rotation;
            args.Scale = transform.Scale;
            CinematicTween instanceTween = new CinematicTween(target, duration, args, false, owner);
            instanceTween.Start();
            return instanceTween;
        }

        /// <summary>
        /// Runs backwards: the Args values become the start and the current transform becomes the
        /// end. Without a delay, the first Update in Start already places the target at the given
        /// values.
        /// </summary>
        public static CinematicTween From(GameObject target, uint duration, Args args, object owner = null)
        {
            CinematicTween instanceTween = new CinematicTween(target, duration, args, true, owner);
            instanceTween.Start();
            return instanceTween;
        }

        /// <summary>
        /// With UseFrame each call counts as one unit. Start zeroes the counter and sets
        /// _startAndDelayTime to the delay, so with no delay the first call gives elapsed 1.
        /// Example with Duration 4 and the default ease: elapsed 2 gives Progress 0.5 and Ratio
        /// 0.75.
        /// </summary>
        public void Update()
        {
            ElapsedTime = (_useFrame ? ++_frameCount : ticker.GetElapsedTime()) - _startAndDelayTime;

            // Duration 0 with elapsed 0 enters this branch and lands in the else below, giving
            // Ratio 1 and completing on the first call.
            if (ElapsedTime > 0 || (ElapsedTime == 0 && Duration == 0))
            {
                if (ElapsedTime < (long)Duration)
                {
                    Progress = (float)ElapsedTime / (float)Duration;
                    Ratio = _ease(Progress);
                }
                else
                {
                    // Clamping to Duration makes the equality test further down fire once per
                    // pass, however late the tick arrives.
                    ElapsedTime = Duration;
                    Progress = 1;
                    Ratio = 1;
                }
            }
            else
            {
                Progress = 0;
                Ratio = 0;
                // During a delay nothing is applied and no callbacks run. Without a delay, an
                // elapsed time that is not yet positive still applies the start values.
                if (_delay != 0)
                {
                    return;
                }
            }

            // With yoyo, odd-numbered passes run in reverse, so Repeat 1 goes out and then back.
            if (_useYoyo && (_repeatCount % 2 == 1))
            {
                Ratio = 1f - Ratio;
            }

            if (_usePosition)
            {
                _transform.Translation = _startPosition + (Ratio * _factorPosition);
            }

            if (_useRotation)
            {
                // Rotation is interpolated with Slerp between the stored endpoints instead of
                // through a factor.
                _transform.Rotation = _startRotation.Slerp(_endRotation, Ratio);
            }

            if (_useScale)
            {
                _transform.Scale = _startScale + (Ratio * _factorScale);
            }

            if (_useWorldTransform)
            {
                Target.WorldTransform = _transform;
            }
            else
            {
                Target.LocalTransform = _transform;
            }

            if (!_started)
            {
                _started = true;
                // OnStart fires on the first call that gets past the delay check, after the first
                // values are applied.
                OnStart?.Invoke(this, OnStartParam);
            }

            OnUpdate?.Invoke(this, OnUpdateParam);

            if (ElapsedTime == (long)Duration)
            {
                // A repeat restarts timing from now without the delay, so Delay applies only
                // before the first pass. In frame mode the next call yields elapsed 1 again.
                if (_repeat != 0)
                {
                    _frameCount = 0;
                    ++_repeatCount;
                    _startTime = _useFrame ? _frameCount : ticker.GetElapsedTime();;
                    _startAndDelayTime = _startTime;
                    --_repeat;
                    OnRepeat?.Invoke(this, OnRepeatParam);
                }
                else
                {
                    IsComplete = true;
                    // Remove only queues the tween, so it stays in the list until the next tick.
                    // OnComplete runs after IsComplete is set.
                    Remove(this);
                    OnComplete?.Invoke(this, OnCompleteParam);
                }
            }
        }

        /// <summary>
        /// Stops without applying end values or calling OnComplete. Clearing _repeat means that if
        /// Update still runs once before removal, it completes instead of starting another pass.
        /// </summary>
        public void Kill()
        {
            IsComplete = true;
            _repeat = 0;
            Remove(this);
        }

        /// <summary>
        /// Purges queued removals first, then updates from the last index down. The i &lt;
        /// tweens.Count test stops the walk if a callback shrinks the list, for example through
        /// KillAll. Tweens added during the walk sit past the starting index and wait for the next
        /// tick, having already had their first Update in Start. A tween queued twice does no harm,
        /// because List.Remove returns false the second time.
        /// </summary>
        static void UpdateAll(object sender, System.EventArgs e)
        {
            int i = tweens.Count;

            if (i > 0)
            {
                targetsRemoved.ForEach((removeTarget) => tweens.Remove(removeTarget));
                targetsRemoved.Clear();
            }
            
            i = tweens.Count;

            while(--i > -1 && i < tweens.Count)
            {
                var tween = tweens[i];
                tween.Update();
            }

            // Unsubscribing when the list is empty stops the ticker from calling in; Add
            // subscribes again for the next tween.
            if (tweens.Count == 0 && _running)
            {
                _running = false;
                ticker.Tick -= UpdateAll;
            }
        }

        static void Add(CinematicTween tween)
        {
            tweens.Add(tween);

            if (!_running)
            {
                _running = true;
                ticker.Tick += UpdateAll;
            }
        }

        static void Remove(CinematicTween tween)
        {
            targetsRemoved.Add(tween);
        }

        /// <summary>
        /// Fills any of Position, Rotation and Scale that are still null from args.Transform,
        /// writing them back into args, then records which parts to animate. Forward tweens start
        /// from the captured transform; backward ones swap start and end.
        /// </summary>
        void InitProperties(Args args, bool backwards)
        {
            if (!args.Position.HasValue && args.Transform.HasValue)
            {
                args.Position = args.Transform.Value.Translation;
            }

            if (!args.Rotation.HasValue && args.Transform.HasValue)
            {
                args.Rotation = args.Transform.Value.Rotation;
            }

            if (!args.Scale.HasValue && args.Transform.HasValue)
            {
                args.Scale = args.Transform.Value.Scale;
            }

            _usePosition = (args.Position != null);
            _useRotation = (args.Rotation != null);
            _useScale = (args.Scale != null);
            _useFrame = args.UseFrame;
            _useYoyo = args.UseYoyo;
            _overwrite = args.Overwrite;
            _useWorldTransform = args.UseWorldTransform;
            _repeat = args.Repeat;
            _delay = args.Delay;

            // Must come before the endpoint setup below, which reads the current values from this
            // copy.
            _transform = _useWorldTransform ? Target.WorldTransform : Target.LocalTransform;
            //
            OnComplete = args.OnComplete;
            OnCompleteParam = args.OnCompleteParam;
            OnStart = args.OnStart;
            OnStartParam = args.OnStartParam;
            OnUpdate = args.OnUpdate;
            OnUpdateParam = args.OnUpdateParam;
            OnRepeat = args.OnRepeat;
            OnRepeatParam = args.OnRepeatParam;

            if (_usePosition)
            {
                _endPosition = backwards ? _transform.Translation : args.Position.Value;
                _startPosition = backwards ? args.Position.Value : _transform.Translation;
                _factorPosition = _endPosition - _startPosition;
            }

            if (_useRotation)
            {
                _endRotation = backwards ? _transform.Rotation : args.Rotation.Value;
                _startRotation = backwards ? args.Rotation.Value : _transform.Rotation;
            }

            if (_useScale)
            {
                _endScale = backwards ? _transform.Scale : args.Scale.Value;
                _startScale = backwards ? args.Scale.Value : _transform.Scale;
                _factorScale = _endScale - _startScale;
            }

            _ease = args.Ease ?? DefaultEase;
        }

        /// <summary>
        /// Quadratic ease-out: 0 maps to 0, 0.5 to 0.75 and 1 to 1, so motion starts fast and slows
        /// toward the end.
        /// </summary>
        float DefaultEase(float k)
        {
            return -k * (k - 2);
        }

        /// <summary>
        /// Runs Update before Add. A zero-duration tween therefore completes and fires OnComplete
        /// before To or From returns, and it is queued for removal as it is added.
        /// </summary>
        void Start()
        {
            _frameCount = 0;
            _startTime = _useFrame ? _frameCount : ticker.GetElapsedTime();
            _startAndDelayTime = _startTime + _delay;
            _started = false;
            IsComplete =  false;
            Update();
            Add(this);
        }
    }
}
