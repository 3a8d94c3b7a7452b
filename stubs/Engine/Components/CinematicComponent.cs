// Stand-in: the engine's cinematic player (a timeline of tracks made in the editor; the timelines are
// engine scenes, not written). It keeps its length and play time; when it has played its length, or
// is stopped, it raises CinematicStop.
using System;

namespace Ixtarex.Engine
{
    public class CinematicComponent : Component
    {
        /// <summary>The cinematic's length.</summary>
        public Time Duration { get; set; }

        public bool Playing { get; private set; }

        /// <summary>How far it has played.</summary>
        public Time CurrentTime { get; private set; }

        public event EventHandler CinematicStop;

        public void Play()
        {
            CurrentTime = Time.Zero;
            Playing = true;
        }

        public void Stop()
        {
            if (!Playing)
                return;
            Playing = false;
            CinematicStop?.Invoke(this, EventArgs.Empty);
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            if (!Playing)
                return;
            CurrentTime = CurrentTime + World.DeltaTime;
            if (CurrentTime >= Duration)
                Stop();
        }
    }
}
