/*
 * Connect registers a level builder under a fixed path, loads that level into a client world, then
 * steps the client and its Peer three times so the two worlds link. The tests then reach the
 * server world through client.Peer and find the tunnel on each side by its object name. They
 * remove the builder in finally because LevelBuilders is shared by the whole program.
 */
using System.Collections.Generic;
using System.Linq;
using Game;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Engine
{
    /// <summary>The code's Host mode in one process: a client world's link finds no server, so a headless
    /// server world loads the client's level; the twins of a component (the server log tunnel) take
    /// remote calls and synced values from each other.</summary>
    public class HostModeTests
    {
        private const string Level = "Levels/Test/Host.level";

        /// <summary>Loads the host level, with its log tunnel, into the client and runs both worlds until they are linked.</summary>
        private static void Connect(World client)
        {
            // Client and server components share the link name ts; the object must be named
            // Tunnel, the name both tests look up.
            GameApplication.LevelBuilders[Level] = w => LevelFile.Create(w, new[]
            {
                "Global Components: Ixtarex.Engine.ClientComponent(Links=ts), Ixtarex.Engine.ServerComponent(ServerType=ts)",
                "Tunnel: Game.ServerLogTunnelComponent",
            });
            client.LoadLevel(LevelArguments.FromFile(Level));
            for (int i = 0; i < 3; i++)
            {
                client.Update(0.03);
                // Peer is read with ?. since it may not exist yet on the early steps.
                client.Peer?.Update(0.03);
            }
        }

        [Fact]
        public void ServerTwinTakesTheClientsRemoteCallAndItsSyncedValueReachesTheClientTwin()
        {
            var client = new World(null, false, false);
            try
            {
                Connect(client);
                var server = client.Peer;
                Assert.True(server.IsServer() && server.Headless);
                Assert.Null(client.GetServer());
                Assert.Single(server.GetServer().Connections);
                // The server world holds exactly one connection, and its own client component is
                // turned off.
                Assert.False(server.GetClient().Enabled);
                var tunnel = client.Root.GetChildByName("Tunnel").GetComponent<ServerLogTunnelComponent>();
                var twin = server.Root.GetChildByName("Tunnel").GetComponent<ServerLogTunnelComponent>();

                tunnel.ToggleLogTunnel(true);
                // The client's call sets the server twin's flag at once; the client twin only sees
                // it after the server's next update syncs it back.
                Assert.True(twin.TunnelServerLoggingToClient);
                Assert.False(tunnel.TunnelServerLoggingToClient);
                server.Update(0.03);
                Assert.True(tunnel.TunnelServerLoggingToClient);

                tunnel.ToggleLogTunnel(false);
                server.Update(0.03);
                Assert.False(twin.TunnelServerLoggingToClient || tunnel.TunnelServerLoggingToClient);
            }
            finally
            {
                client.Dispose();
                GameApplication.LevelBuilders.Remove(Level);
            }
        }

        private class Entries : Ixtarex.Logs.ILogger
        {
            public readonly List<Ixtarex.Logs.LogEntry> Added = new List<Ixtarex.Logs.LogEntry>();

            public void EntryAdded(Ixtarex.Logs.LogEntry entry)
            {
                Added.Add(entry);
            }
        }

        [Fact]
        public void AnEndedServerTwinForwardsNoMoreEntries()
        {
            var client = new World(null, false, false);
            var entries = new Entries();
            try
            {
                Connect(client);
                client.Root.GetChildByName("Tunnel").GetComponent<ServerLogTunnelComponent>().ToggleLogTunnel(true);
                client.Dispose();

                // The logger is added only after the client world ends, so only the one error
                // below can reach it; a single entry shows the ended tunnel forwards nothing more.
                Ixtarex.Log.Settings.AddLogger(entries);
                Ixtarex.Log.Error("after the end");
                Assert.Single(entries.Added);
            }
            finally
            {
                Ixtarex.Log.Settings.RemoveLogger(entries);
                client.Dispose();
                GameApplication.LevelBuilders.Remove(Level);
            }
        }
    }
}
