// Stand-in: the engine's server side of an application: the server worlds it keeps slots for, the
// exception of a user connected twice, and the LAN discovery of hosted games (the hosts are the game
// servers of this process).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    /// <summary>The application's server slots: the worlds that serve rooms.</summary>
    public class ServerManager
    {
        public List<World> Slots { get; } = new List<World>();

        public void RemoveSlotInfo(World world)
        {
            Slots.Remove(world);
        }
    }

    /// <summary>A user opened a second connection to a server.</summary>
    public class MultipleConnectionException : ConnectionException
    {
        public MultipleConnectionException(string message) : base(message, null) { }
    }

    /// <summary>A game hosted on the local network, as the discovery lists it.</summary>
    public class P2PRoom
    {
        internal P2PRoom(string host, IConnectionAcceptor server, ClientComponent client)
        {
            Host = host;
            Server = server;
            Client = client;
        }

        public string Host { get; }

        internal IConnectionAcceptor Server { get; }

        private ClientComponent Client { get; }

        /// <summary>Adds to the client a link to this game (its id is the host); connecting it joins the game.</summary>
        public void Connect()
        {
            if (Client != null && Client.Links.All(l => l.Id != Host))
                Client.Links.Add(new ClientLink(Host) { Target = Server });
        }
    }

    /// <summary>The discovery of games hosted on the local network: while enabled, each frame it lists
    /// the game servers that the worlds of this process host.</summary>
    public class P2PClientComponent : Component
    {
        public List<P2PRoom> Rooms { get; } = new List<P2PRoom>();

        public override void OnUpdate()
        {
            base.OnUpdate();
            Rooms.Clear();
            if (GameApplication.Instance == null)
                return;
            int index = 0;
            foreach (var world in GameApplication.Instance.Worlds)
            {
                foreach (var server in world.Root.AllComponents.OfType<IConnectionAcceptor>().Where(s => s.ServerType == "gs"))
                    Rooms.Add(new P2PRoom(Environment.MachineName + ":" + index++, server, World.GetClient()));
            }
        }
    }
}
