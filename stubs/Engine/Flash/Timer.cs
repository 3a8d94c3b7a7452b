// Stand-in: the engine's Flash timer: Tick every Interval milliseconds of ticker time while started,
// RepeatCount times (0: without end).
using System;
using Ixtarex.Engine.UI.Animation;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class Timer
    {
        private long _last;
        private long _due;
        private int _count;

        public Timer(long interval = 1000, int repeatCount = 0)
        {
            Interval = interval;
            RepeatCount = repeatCount;
        }

        public Timer(double interval, int repeatCount = 0) : this((long)interval, repeatCount)
        {
        }

        public Timer(long interval, uint repeatCount) : this(interval, (int)repeatCount)
        {
        }

        /// <summary>A one-shot timer: Start(seconds) calls callback once (with the timer) when the time is up.</summary>
        public Timer(Action<object> callback) : this(1000, 1)
        {
            Tick += (sender, e) => callback?.Invoke(this);
        }

        /// <summary>A one-shot timer: Start(seconds) calls callback once with state when the time is up.</summary>
        public Timer(Action<object> callback, object state) : this(1000, 1)
        {
            Tick += (sender, e) => callback?.Invoke(state);
        }

        /// <summary>Starts a one-shot run that ends after the given seconds.</summary>
        public void Start(float seconds)
        {
            Interval = (long)(seconds * 1000);
            RepeatCount = 1;
            Restart();
        }

        /// <summary>Stops the timer and, if it was running, calls its callback now.</summary>
        public void FireTimerAndStop()
        {
            if (!_enabled)
                return;
            Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }

        public long Interval { get; set; }

        public int RepeatCount { get; set; }

        private bool _enabled;

        /// <summary>Whether the timer is running; setting it starts or stops it.</summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { if (value) Start(); else Stop(); }
        }

        public event EventHandler Tick;

        /// <summary>The same event as Tick, under the names other callers give it.</summary>
        public event EventHandler OnTick { add { Tick += value; } remove { Tick -= value; } }
        public event EventHandler TickEvent { add { Tick += value; } remove { Tick -= value; } }

        public void Start()
        {
            if (_enabled)
                return;
            _enabled = true;
            _last = Ticker.Instance.GetElapsedTime();
            Ticker.Instance.Tick += Advance;
        }

        public void Stop()
        {
            if (!_enabled)
                return;
            _enabled = false;
            Ticker.Instance.Tick -= Advance;
        }

        public void stop()
        {
            Stop();
        }

        /// <summary>Flash's listeners: "timer" (TimerEvent.TIMER) is Tick.</summary>
        public void addEventListener(string type, EventHandler listener)
        {
            if (type == "timer")
                Tick += listener;
        }

        public void removeEventListener(string type, EventHandler listener)
        {
            if (type == "timer")
                Tick -= listener;
        }

        /// <summary>Stops the timer and drops its listeners.</summary>
        public void Destroy()
        {
            Stop();
            Tick = null;
        }

        /// <summary>Starts again with a full interval and count.</summary>
        public void Restart()
        {
            Stop();
            _due = 0;
            _count = 0;
            Start();
        }

        private void Advance(object sender, EventArgs e)
        {
            long now = Ticker.Instance.GetElapsedTime();
            _due += now - _last;
            _last = now;
            while (Enabled && _due >= System.Math.Max(1, Interval))
            {
                _due -= System.Math.Max(1, Interval);
                _count++;
                Tick?.Invoke(this, EventArgs.Empty);
                if (RepeatCount > 0 && _count >= RepeatCount)
                    Stop();
            }
        }
    }
}
