/*
 * Timers that run for a duration and report to update and complete callbacks, each of which
 * receives the timer and a caller-supplied param. One static Ticker, a static list of active
 * timers, a static list of timers marked for killing and a running flag are shared by every
 * instance. Each instance keeps its own start time, elapsed time, progress, duration and owner.
 * The owner lets KillTimersOf mark a whole group at once.
 */
using Ixtarex.Engine.UI.Animation;
using System;
using System.Collections.Generic;

namespace Ixtarex.Casper.Utility
{
    public class ProgressTimer
    {
        /// <summary>
        /// Callbacks receive the timer itself, so they can read Progress or ElapsedTime, plus an
        /// arbitrary param object.
        /// </summary>
        public delegate void TimerDelegate(ProgressTimer timer, object param);

        private static readonly Ticker ticker = new Ticker();
        private static readonly List<ProgressTimer> timers = new List<ProgressTimer>();
        private static readonly List<ProgressTimer> killedTimers = new List<ProgressTimer>();

        private static bool _running;

        /// <summary>
        /// Readonly, so the start time is fixed once the constructor finishes.
        /// </summary>
        private readonly long _startTime;
        private object _param;
        private TimerDelegate _onUpdate;
        private TimerDelegate _onComplete;
        private long _elapsedTime;
        private float _progress;
        private uint _duration;
        private object _owner;

        public static void KillAll()
        {
        }

        /// <summary>
        /// Marks timers instead of removing them: matching timers go into killedTimers because
        /// List.ForEach throws InvalidOperationException if timers changes during the walk. Owner
        /// is compared with object ==, so matching is by reference, and a null owner selects every
        /// timer created without one. Calling this twice for the same owner adds those timers to
        /// killedTimers again.
        /// </summary>
        public static void KillTimersOf(object owner)
        {
            timers.ForEach(timer => {
                if (timer.Owner == owner) {
                    killedTimers.Add(timer);
                }
            });
        }

        /// <summary>
        /// Only duration is required; the handlers, owner and param all default to null. Duration
        /// is unsigned, so a negative value cannot be passed.
        /// </summary>
        public ProgressTimer(
            uint duration,
            TimerDelegate completeHandler = null,
            TimerDelegate updateHandler = null,
            object owner = null,
            object param = null)
        {
        }

        public TimerDelegate OnUpdate { set { } }

        public TimerDelegate OnComplete { set { } }

        public long ElapsedTime { get; private set; }

        public float Progress { get; private set; }

        public uint Duration { get; private set; }

        public object Owner { get; private set; }

        public void Kill()
        {
        }

        internal void Update()
        {
        }

        private static void Add(ProgressTimer timer)
        {
        }

        /// <summary>
        /// Has the (object, EventArgs) shape of a standard EventHandler, so it can be attached to
        /// an event as a static handler.
        /// </summary>
        private static void UpdateAll(object sender, EventArgs e)
        {
        }

        private static void Remove(ProgressTimer timer)
        {
        }
    }
}
