// Stand-in: the world's and the application's synchronization contexts (work posted to one runs at
// the start of its owner's next frame; the world's is the current one while its work runs, see World.Running),
// the world's main camera and the application's resume event.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Ixtarex.Engine
{
    public partial class World
    {
        private readonly FrameSynchronizationContext context = new FrameSynchronizationContext();
        private CameraComponent mainCamera;
        internal static readonly AsyncLocal<World> running = new AsyncLocal<World>();

        /// <summary>The world whose work runs: its frame, a request or remote call that reached it, and what these
        /// went on to (their awaits, their work on the pool); null outside them.</summary>
        public static World Running => running.Value;

        /// <summary>Runs the caller's work as this world's until disposed: its context is the current one.</summary>
        internal IDisposable Enter()
        {
            return context.Scope(this);
        }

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

        /// <summary>Raised when the application comes back to the foreground (resumed, and focused).</summary>
        public event Action AppResumed;
        public event Action AppFocusGained;

        /// <summary>The host tells that the application came back to the foreground.</summary>
        public void RaiseAppResumed()
        {
            AppResumed?.Invoke();
            AppFocusGained?.Invoke();
        }
    }

    /// <summary>Work posted to it runs when its owner's frame calls RunPosted.</summary>
    public sealed class FrameSynchronizationContext : SynchronizationContext
    {
        private readonly List<(SendOrPostCallback, object)> posted = new List<(SendOrPostCallback, object)>();

        /// <summary>The thread that runs its owner's frames (the one that made it).</summary>
        private readonly int frameThread = Environment.CurrentManagedThreadId;

        /// <summary>Whether the caller runs on the thread of its owner's frames.</summary>
        public bool IsOnFrameThread
        {
            get { return Environment.CurrentManagedThreadId == frameThread || Current == this; }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (posted)
                posted.Add((d, state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            d(state);
        }

        /// <summary>Makes this the current context until the scope is disposed; given a world, its work is what runs
        /// meanwhile (World.Running).</summary>
        public IDisposable Scope(World world = null)
        {
            return new ContextScope(this, world ?? World.Running);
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

        private sealed class ContextScope : IDisposable
        {
            private readonly SynchronizationContext previous = Current;
            private readonly World previousWorld = World.Running;

            public ContextScope(SynchronizationContext context, World world)
            {
                SetSynchronizationContext(context);
                World.running.Value = world;
            }

            public void Dispose()
            {
                SetSynchronizationContext(previous);
                World.running.Value = previousWorld;
            }
        }
    }

    public static class SynchronizationContextExtensions
    {
        extension(SynchronizationContext context)
        {
            /// <summary>Whether the caller runs where the context runs its work.</summary>
            public bool IsOnExecutingThread => context is FrameSynchronizationContext frames ? frames.IsOnFrameThread : SynchronizationContext.Current == context;
        }
    }

    public partial class GameApplication
    {
        private readonly FrameSynchronizationContext context = new FrameSynchronizationContext();

        /// <summary>Runs posted work at the start of the application's next frame.</summary>
        public FrameSynchronizationContext Context
        {
            get { return context; }
        }
    }
}
