// Stand-in: the engine's UI ticker, one clock for the Flash UI that ticks once each engine frame
// (FlashEngine, an application system, advances it) and counts the milliseconds of engine time.
using System;

namespace Ixtarex.Engine.UI.Animation
{
    public partial class Ticker
    {
        public delegate void TickEventHandler(object sender, EventArgs e);

        private TickEventHandler _tick;
        private TickEventHandler _highTick;
        private double _elapsed;

        private Ticker()
        {
        }

        public static Ticker Instance { get; } = new Ticker();

        /// <summary>Each frame, after HighTick.</summary>
        public event TickEventHandler Tick
        {
            add { FlashEngine.Hook(); _tick += value; }
            remove { _tick -= value; }
        }

        /// <summary>Each frame, before Tick, for input sampling.</summary>
        public event TickEventHandler HighTick
        {
            add { FlashEngine.Hook(); _highTick += value; }
            remove { _highTick -= value; }
        }

        /// <summary>Milliseconds of engine time ticked so far.</summary>
        public long GetElapsedTime()
        {
            return (long)_elapsed;
        }

        /// <summary>Moves the clock on by milliseconds and ticks.</summary>
        public void Advance(double milliseconds)
        {
            _elapsed += milliseconds;
            _highTick?.Invoke(this, EventArgs.Empty);
            _tick?.Invoke(this, EventArgs.Empty);
        }
    }
}
