using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Casper.Utility
{
    /// <summary>
    /// The timers' instance form that the HUD parts use: a timer made with its duration alone waits until Start
    /// (or until the game clip is handed it), and a timer tells its end to OnTimerEnd (handed the timer's param)
    /// and to its end handlers kept under a key (handed the key).
    /// </summary>
    public partial class ProgressTimer
    {
        private TimerEndHandlers _endHandlers;
        private bool _waiting;
        private ProgressTimer _delayed;

        /// <summary>A timer of duration ms that runs nothing until Start.</summary>
        public ProgressTimer(uint duration)
        {
            Duration = duration;
            _waiting = true;
        }

        /// <summary>A running timer of duration ms; onUpdate is handed the timer on each update (each tick while it
        /// runs, and once at its end).</summary>
        public ProgressTimer(uint duration, Action<object> onUpdate)
            : this(duration, (timer, param) => timer.RaiseTimerEnd(), (timer, param) => onUpdate(timer))
        {
        }

        /// <summary>Raised when the timer ends.</summary>
        public event TimerDelegate OnTimerEnd;

        public TimerEndHandlers onTimerEndHandler
        {
            get { return _endHandlers ?? (_endHandlers = new TimerEndHandlers()); }
        }

        /// <summary>Whether the timer waits for Start.</summary>
        public bool IsWaiting
        {
            get { return _waiting; }
        }

        /// <summary>Starts a waiting timer now.</summary>
        public void Start()
        {
            Start(0);
        }

        /// <summary>Starts a waiting timer after delay ms: it ends delay + duration ms from now. A timer that
        /// runs already is left as it is; Kill stops the started one too.</summary>
        public void Start(uint delay)
        {
            if (!_waiting)
                return;
            _waiting = false;
            _delayed = new ProgressTimer(delay + Duration, (timer, param) => RaiseTimerEnd());
        }

        private void RaiseTimerEnd()
        {
            OnTimerEnd?.Invoke(this, _param);
            _endHandlers?.Invoke(this);
        }

        /// <summary>The handlers a timer calls at its end, kept under a key (each is handed its key).</summary>
        public sealed class TimerEndHandlers
        {
            private readonly Dictionary<string, TimerDelegate> _keyed = new Dictionary<string, TimerDelegate>();

            public TimerDelegate this[string key]
            {
                get { return _keyed.TryGetValue(key, out TimerDelegate handler) ? handler : null; }
                set { _keyed[key] = value; }
            }

            internal void Invoke(ProgressTimer timer)
            {
                foreach (KeyValuePair<string, TimerDelegate> keyed in _keyed.ToArray())
                    keyed.Value?.Invoke(timer, keyed.Key);
            }
        }
    }
}
