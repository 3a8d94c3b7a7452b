/*
 * Runs timers on a shared ticker: each timer measures the time since it was created, reports
 * progress from 0 to 1 through OnUpdate, and calls OnComplete once its duration has passed. Live
 * timers sit in a static list walked by one Tick handler, which is attached when a timer is added
 * while none is running and detached once the list empties. Removal is deferred: Kill and
 * completion only queue a timer in killedTimers, and the next tick drops queued timers before it
 * updates the rest.
 */
using Ixtarex.Engine.UI.Animation;
using System;
using System.Collections.Generic;

namespace Ixtarex.Casper.Utility
{
    public partial class ProgressTimer
    {
        private readonly long _startTime;
        private object _param;

        public static ProgressTimer DelayedCall(uint duration, TimerDelegate completeHandler, object owner = null, object param = null)
        {
            return new ProgressTimer(duration, completeHandler, null, owner, param);
        }

        public static ProgressTimer Start(uint duration, TimerDelegate completeHandler = null, TimerDelegate updateHandler = null, object owner = null, object param = null)
        {
            return new ProgressTimer(duration, completeHandler, updateHandler, owner, param);
        }

        /// <summary>
        /// Empties both lists without calling any handler; the Tick handler detaches on the next
        /// tick, when it finds the list empty.
        /// </summary>
        public static void KillAll()
        {
            timers.Clear();
            killedTimers.Clear();
        }

        /// <summary>
        /// Owners are compared by reference, and matching timers are only queued, so they drop out
        /// on the next tick.
        /// </summary>
        public static void KillTimersOf(object owner)
        {
            timers.ForEach(timer =>
            {
                if (timer.Owner == owner)
                    timer.Kill();
            });
        }

        public ProgressTimer(uint duration, TimerDelegate completeHandler = null, TimerDelegate updateHandler = null, object owner = null, object param = null)
        {
            Owner = owner;
            Duration = duration;
            OnComplete = completeHandler;
            OnUpdate = updateHandler;
            _param = param;
            _startTime = ticker.GetElapsedTime();
            // The first update runs at once, so a zero duration completes here, before Add; that
            // timer is added and then dropped on the next tick.
            Update();
            Add(this);
        }

        ~ProgressTimer()
        {
            Owner = null;
            OnComplete = null;
            OnUpdate = null;
            _param = null;
        }

        public TimerDelegate OnUpdate { get; set; }
        public TimerDelegate OnComplete { get; set; }
        public long ElapsedTime { get; private set; }
        public float Progress { get; private set; }
        public uint Duration { get; private set; }
        public object Owner { get; private set; }
        public void Kill()
        {
            Remove(this);
            _delayed?.Kill();
        }

        internal void Update()
        {
            // With duration 1000 and 250 elapsed, Progress is 0.25 and only OnUpdate runs. At 1000
            // or later, the elapsed time is clamped to the duration, OnUpdate gets progress 1,
            // OnComplete follows, and the timer is queued for removal.
            ElapsedTime = ticker.GetElapsedTime() - _startTime;
            if (ElapsedTime < Duration)
            {
                Progress = ElapsedTime / (float)Duration;
                OnUpdate?.Invoke(this, _param);
                return;
            }
            ElapsedTime = Duration;
            Progress = 1f;
            OnUpdate?.Invoke(this, _param);
            OnComplete?.Invoke(this, _param);
            Remove(this);
        }

        private static readonly Ticker ticker = Ticker.Instance;
        private static readonly List<ProgressTimer> timers = new List<ProgressTimer>();
        private static readonly List<ProgressTimer> killedTimers = new List<ProgressTimer>();
        private static bool _running;

        private static void Add(ProgressTimer timer)
        {
            timers.Add(timer);
            if (!_running)
            {
                _running = true;
                ticker.Tick += new Ticker.TickEventHandler(UpdateAll);
            }
        }

        private static void UpdateAll(object sender, EventArgs e)
        {
            if (timers.Count > 0)
            {
                killedTimers.ForEach(timer => { timers.Remove(timer); });
                killedTimers.Clear();
            }

            // Walks from the end; the i < timers.Count check stops the loop if a callback empties
            // the list, for example through KillAll. Timers created during the walk are added at
            // the end and first update on the next tick.
            int i = timers.Count;
            while (--i > -1 && i < timers.Count)
            {
                timers[i].Update();
            }
            if (timers.Count == 0 && _running)
            {
                _running = false;
                // A new delegate instance still unsubscribes, because delegates compare equal by
                // target and method.
                ticker.Tick -= new Ticker.TickEventHandler(UpdateAll);
            }
        }

        private static void Remove(ProgressTimer timer) => killedTimers.Add(timer);

        public delegate void TimerDelegate(ProgressTimer timer, object param);
    }
}
