// Stand-in: the world's synchronization context (work posted to it runs at the start of the world's
// next frame), its main camera and the application's resume event.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Ixtarex.Engine
{
    public partial class World
    {
        private readonly WorldSynchronizationContext context = new WorldSynchronizationContext();
        private CameraComponent mainCamera;

        /// <summary>Runs posted work on the world's frames.</summary>
        public SynchronizationContext Context
        {
            get { return context; }
        }

        /// <summary>The camera the world is seen through: the one set, else the first active camera.</summary>
        public CameraComponent MainCamera
        {
            get { return mainCamera ?? Root.AllComponents.OfType<CameraComponent>().FirstOrDefault(c => c.Active); }
            set { mainCamera = value; }
        }

        /// <summary>Raised when the application comes back to the foreground.</summary>
        public event Action AppResumed;

        public void RaiseAppResumed()
        {
            AppResumed?.Invoke();
        }

        private sealed class WorldSynchronizationContext : SynchronizationContext
        {
            private readonly List<(SendOrPostCallback, object)> posted = new List<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (posted)
                    posted.Add((d, state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                d(state);
            }

            internal void RunPosted()
            {
                List<(SendOrPostCallback, object)> now;
                lock (posted)
                {
                    now = posted.ToList();
                    posted.Clear();
                }
                foreach (var (d, state) in now)
                    d(state);
            }
        }
    }
}
