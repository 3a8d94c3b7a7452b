// Stand-in: the engine's synchronization of a world's synced values with the other end. Replication
// runs in this one process (Host mode): the server world sends its synced values to the client
// world's twins each frame, and a remote call runs at once (see Replication.cs, Remote.cs; with no
// twin, both ends are the same object). What is left is the protocol's timeline: starting a
// synchronization takes the server's values over, then tells that it started and that it is ready;
// a request for one is answered at the world's next frame; while paused, requests wait.
using System;

namespace Ixtarex.Engine
{
    public class SynchronizationComponent : Component
    {
        private bool requested;

        /// <summary>Whether this world is the server's end.</summary>
        public bool IsServer
        {
            get { return World != null && World.IsServer == true; }
        }

        /// <summary>Whether this server takes its values from another server (never, in one process).</summary>
        public bool IsServerSlave
        {
            get { return false; }
        }

        /// <summary>Holds synchronization requests back until set false.</summary>
        public bool Paused { get; set; }

        public event Action SynchronizationStarted;
        public event Action SynchronizationReady;
        public event Action<Exception> SynchronizationException;

        /// <summary>Raised when data goes to the other end (true: reliably).</summary>
        public event Action<bool> DataSent;

        public void StartSynchronization(bool reset)
        {
            requested = false;
            try
            {
                if (World?.Peer != null && !World.IsServer())
                    Replication.Push(World.Peer);
                SynchronizationStarted?.Invoke();
                DataSent?.Invoke(true);
                SynchronizationReady?.Invoke();
            }
            catch (Exception e)
            {
                SynchronizationException?.Invoke(e);
            }
        }

        /// <summary>Asks for the values to be sent to the other end; done at the next frame.</summary>
        public void RequestSynchronization()
        {
            requested = true;
        }

        /// <summary>Runs the remote calls queued while paused: none wait here, as they run at once.</summary>
        public void ProcessQueuedRPC()
        {
        }

        /// <summary>Forgets what was sent, so that the next synchronization sends every value.</summary>
        public void ClearSynchronizationCache()
        {
            requested = true;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            if (requested && !Paused)
                StartSynchronization(false);
        }
    }

    public partial class World
    {
        public ClientComponent GetClient()
        {
            return GetGlobalComponent<ClientComponent>();
        }

        public SynchronizationComponent GetSynchronization()
        {
            return GetGlobalComponent<SynchronizationComponent>();
        }
    }
}
