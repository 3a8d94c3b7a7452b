using System;
using System.Collections;
using System.Collections.Generic;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Animation;

namespace Ixtarex.Casper.Asset
{
    /// <summary>
    /// The game's clip as the UI parts reach it: it keeps the timers they hand it (starting one that waits,
    /// removing one kills it), runs their coroutines one step a ticker tick, and logs their messages.
    /// </summary>
    public class GameClip
    {
        public static GameClip instance { get; } = new GameClip();

        private readonly List<ProgressTimer> _timers = new List<ProgressTimer>();
        private readonly List<IEnumerator> _coroutines = new List<IEnumerator>();

        public IReadOnlyList<ProgressTimer> Timers
        {
            get { return _timers; }
        }

        public void Log(string message)
        {
            Ixtarex.Engine.Debug.Log(message);
        }

        public void AddTimer(ProgressTimer timer)
        {
            if (timer != null && !_timers.Contains(timer))
                _timers.Add(timer);
            if (timer != null && timer.IsWaiting)
                timer.Start();
        }

        public void RemoveTimer(ProgressTimer timer)
        {
            if (timer != null && _timers.Remove(timer))
                timer.Kill();
        }

        /// <summary>Runs the routine's first step now and one more each tick until it ends.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            if (_coroutines.Count == 0)
                Ticker.Instance.Tick += Step;
            _coroutines.Add(routine);
        }

        private void Step(object sender, EventArgs e)
        {
            foreach (IEnumerator routine in _coroutines.ToArray())
                if (!routine.MoveNext())
                    _coroutines.Remove(routine);
            if (_coroutines.Count == 0)
                Ticker.Instance.Tick -= Step;
        }
    }
}
