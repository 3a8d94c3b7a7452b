using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;

namespace SharedComponents.Utilities.Animation
{
	/// <summary>
	/// Every instance shares the static ticker and lists, which are created once for the whole
	/// type. KillAll and KillTweensOf therefore reach tweens created anywhere.
	/// </summary>
	public class CinematicTween
	{
		// Static members
        private static readonly Ticker ticker = new Ticker();
        /// <summary>
        /// List&lt;T&gt; has no locking of its own. Adding or removing tweens from more than one
        /// thread needs outside synchronization.
        /// </summary>
        private static readonly List<CinematicTween> tweens = new List<CinematicTween>();
        private static readonly List<CinematicTween> targetsRemoved = new List<CinematicTween>();
        private static bool _running = false;

		/// <summary>
		/// Kills all tweens.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KillAll()
        {
		}

		/// <summary>
		/// Kills all tweens of the object with the given owner.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KillTweensOf(object owner)
        {
		}

		// Tween properties
        CinematicEaseDelegate _ease;
        /// <summary>
        /// These counters are int, while _delay and _repeat are uint. C# promotes an int/uint
        /// comparison to long, so mixed comparisons are exact but cost a widening.
        /// </summary>
        int _frameCount = 0;
        int _repeatCount = 0;
        uint _delay;
        uint _repeat;
        /// <summary>
        /// Start times are long. Adding a uint (at most 4,294,967,295) to a long start stays far
        /// below long's limit of about 9.22e18.
        /// </summary>
        long _startTime;
        long _startAndDelayTime;
        bool _useFrame;
        bool _useYoyo;
        bool _overwrite;
        bool _useWorldTransform;
        bool _usePosition;
        bool _useRotation;
        bool _useScale;
        bool _started;

        object _Owner;
        /// <summary>
		/// Gets the owner of the tween.
		/// </summary>
		public object Owner
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        GameObject _Target;
        /// <summary>
		/// Gets the target of the tween.
		/// </summary>
        public GameObject Target
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        bool _IsComplete = false;
        /// <summary>
		/// Gets a value indicating whether the tween is complete.
		/// </summary>
        public bool IsComplete
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
			}
		}

        /// <summary>
        /// As uint milliseconds, a duration cannot be negative and is capped at 4,294,967,295 ms,
        /// about 49.7 days.
        /// </summary>
        uint _Duration;
        /// <summary>
		/// Gets the duration (in milliseconds) of the tween.
		/// </summary>
        public uint Duration
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        /// <summary>
        /// Kept as long, so unlike Duration it is not capped at 4,294,967,295.
        /// </summary>
        long _ElapsedTime;
        /// <summary>
		/// Gets the elapsed time (in milliseconds) of the tween.
		/// </summary>
        public long ElapsedTime
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        float _Ratio;
        /// <summary>
		/// Gets a value between 0 and 1 indicating the progress of the tween.
		/// </summary>
        public float Ratio
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        float _Progress;
        /// <summary>
		/// Gets a value between 0 and 1 indicating the complete progress of the tween,
		/// including delays and repeats.
		/// </summary>
        public float Progress
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        /// <summary>
        /// All four callbacks and their Param objects start null. A Param is passed through as
        /// given and may stay null.
        /// </summary>
        CinematicTweenDelegate _onStart;
		/// <summary>
		/// Gets or sets a method called when the tween starts.
		/// </summary>
        public CinematicTweenDelegate OnStart
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        object _OnStartParam;
		/// <summary>
		/// Gets or sets an object that can be useful to identify the tween in the <see cref="OnStart"/> method.
		/// </summary>
        public object OnStartParam
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        CinematicTweenDelegate _onUpdate;
		/// <summary>
		/// Gets or sets a method called when the tween is updated.
		/// </summary>
        public CinematicTweenDelegate OnUpdate
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        object _OnUpdateParam;
		/// <summary>
		/// Gets or sets an object that can be useful to identify the tween in the <see cref="OnUpdate"/> method.
		/// </summary>
        public object OnUpdateParam
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        CinematicTweenDelegate _onComplete;
		/// <summary>
		/// Gets or sets a method called when the tween is complete.
		/// </summary>
        public CinematicTweenDelegate OnComplete
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
			}
		}

        object _OnCompleteParam;
		/// <summary>
		/// Gets or sets an object that can be useful to identify the tween in the <see cref="OnComplete"/> method.
		/// </summary>
        public object OnCompleteParam
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        CinematicTweenDelegate _onRepeat;
		/// <summary>
		/// Gets or sets a method called when a cycle within the tween is complete.
		/// </summary>
        public CinematicTweenDelegate OnRepeat
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

        object _OnRepeatParam;
		/// <summary>
		/// Gets or sets an object that can be useful to identify the tween in the <see cref="OnRepeat"/> method.
		/// </summary>
        public object OnRepeatParam
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
			}
		}

		// Construction
		/// <summary>
		/// Tween accessor
		/// </summary>
		public class Args
		{
		    /// <summary>
		    /// On a new Args, Duration, Delay and Repeat are 0, every flag is false, and Ease and
		    /// all callbacks are null. Set Duration explicitly.
		    /// </summary>
		    uint _duration;
		    uint _delay;
		    uint _repeat;
		    bool _useFrame;
		    bool _useYoyo;
		    bool _overwrite;
		    bool _useWorldTransform;
            CinematicEaseDelegate _ease;
            CinematicTweenDelegate _onComplete;
            object _onCompleteParam;
            CinematicTweenDelegate _onStart;
            object _onStartParam;
            CinematicTweenDelegate _onUpdate;
            object _onUpdateParam;
            CinematicTweenDelegate _onRepeat;
            object _onRepeatParam;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Args()
            {
            }

			/// <summary>
			/// Transform, Position, Rotation and Scale are nullable. Leaving one unset is then
			/// distinct from setting it to a zero vector or identity value.
			/// </summary>
			public System.Nullable<Transform> Transform
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

			public System.Nullable<Vector3> Position
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

			public System.Nullable<Quaternion> Rotation
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

			public System.Nullable<Vector3> Scale
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets the duration (in milliseconds) of the tween.
			/// </summary>
			public uint Duration
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets the delay before the tween gets started.
			/// </summary>
			public uint Delay
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets the number of times the tween plays.
			/// </summary>
			public uint Repeat
			{
                // Unsigned, so a negative play count cannot be stored.
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets a value to specify whether the tween should use a frame based interpolation.
			/// By default, the tween uses a time based interpolation.
			/// </summary>
			public bool UseFrame
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets a value to specify whether the tween should play forward and backward when repeated.
			/// </summary>
			public bool UseYoyo
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets a value to specify whether this tween should remove any other tween applied to the same target.
			/// </summary>
			public bool Overwrite
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets a value to specify whether all properties should be applied relatively to world transform.
			/// If not, they are applied relatively to local transform.
			/// </summary>
			public bool UseWorldTransform
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets the ease delegate that calculates the ratio at each time step.
			/// </summary>
			public CinematicEaseDelegate Ease
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
            }

            /// <summary>
			/// Gets or sets a method called when the tween is complete.
			/// </summary>
			public CinematicTweenDelegate OnComplete
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
            }

            /// <summary>
			/// Gets or sets an object that can be useful to identify the tween in the <see cref="OnComplete"/> method.
			/// </summary>
			public object OnCompleteParam
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets a method called when the tween starts.
			/// </summary>
			public CinematicTweenDelegate OnStart
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets an object that can be useful to identify the tween in the <see cref="OnStart"/> method.
			/// </summary>
			public object OnStartParam
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets a method called when the tween is updated.
			/// </summary>
			public CinematicTweenDelegate OnUpdate
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets an object that can be useful to identify the tween in the <see cref="OnUpdate"/> method.
			/// </summary>
			public object OnUpdateParam
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets a method called when a cycle within the tween is complete.
			/// </summary>
			public CinematicTweenDelegate OnRepeat
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}

            /// <summary>
			/// Gets or sets an object that can be useful to identify the tween in the <see cref="OnRepeat"/> method.
			/// </summary>
			public object OnRepeatParam
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
				{
				}
			}
		}

        /// <summary>
		/// Initializes a new instance of the <see cref="CinematicTween"/> class.
		/// </summary>
        /// <param name="target">Object on which the tween is applied.</param>
        /// <param name="duration">Duration (in milliseconds) of the tween.</param>
        /// <param name="args">
        /// Tween accessor, see the corresponding documentation for more details on usage.
        /// </param>
		/// <param name="backwards">Defines the direction of the tween, true to begin from the initial property values and animate to the new ones, false to begin from the new property values and animate to the initial ones.</param>
		/// <param name="owner">An object identifying the owner of the tween, useful to kill all tween owned by a given object.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CinematicTween(GameObject target, uint duration, Args args, bool backwards, object owner = null)
        {
		}

		/// <summary>
		/// Updates the tween.
		/// This method should be called regularly to update the state of the tween.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
        }

		/// <summary>
		/// Kills the tween.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Kill()
        {
		}

        /// <summary>
        /// Has the (object, EventArgs) shape of EventHandler, so it can be attached to such an
        /// event directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateAll(object sender, EventArgs e)
        {
		}

        /// <summary>
        /// Private, so code outside this class cannot insert into the shared tween list directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Add(CinematicTween tween)
        {
		}

        /// <summary>
        /// Private, so code outside this class cannot call it to remove an entry from the shared
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Remove(CinematicTween tween)
        {
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitProperties(Args args, bool backwards)
        {
		}

        /// <summary>
        /// Private, so a tween cannot be started from outside the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Start()
        {
		}
	}
}
