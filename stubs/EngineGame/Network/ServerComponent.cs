// Stand-in: the engine's server component (a global component of a server world; built with the parts,
// as it names the platform's Room and matchmaker). It keeps the
// connections paired with it (see Connection), takes their handshake, answers their pause, resume,
// close and automatch requests through its virtual handlers, tells when the last connection goes, and finds and updates
// its room through the platform's matchmaker.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using Ixtarex.OnlinePlatform;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Engine
{
    public class ServerComponent : Component, IConnectionAcceptor
    {
        /// <summary>"ts" for the transaction server, "gs" for a game server.</summary>
        public string ServerType { get; set; } = "gs";

        /// <summary>The platform room this server runs, or null.</summary>
        public Room Room { get; set; }

        public List<Connection> Connections { get; } = new List<Connection>();

        /// <summary>Connections whose server is paused.</summary>
        public HashSet<Connection> Paused { get; } = new HashSet<Connection>();

        public event EventHandler<Connection> ConnectionAdded;
        public event EventHandler<Connection> ConnectionClosed;
        public event EventHandler<Connection.DataReceivedEventArgs> DataReceived;

        /// <summary>Takes the server's end of a new connection.</summary>
        public void AddConnection(Connection connection)
        {
            Connections.Add(connection);
            connection.World = World;
            // The engine's own handshake takes the user; a game's server component may register its own.
            connection.RegisterControlMessageDelegate(Connection.RequestName.Handshake, (c, request, reply, ct) => Task.FromResult(true));
            connection.RegisterControlMessageDelegate(Connection.RequestName.PauseServer, DoPauseServer);
            connection.RegisterControlMessageDelegate(Connection.RequestName.ResumeServer, ResumeServer);
            connection.RegisterControlMessageDelegate(Connection.RequestName.CloseConnection, CloseConnection);
            connection.RegisterControlMessageDelegate(Connection.RequestName.Automatch, Automatch);
            connection.DataReceived += (s, e) => DataReceived?.Invoke(s, e);
            connection.Closed += (s, e) => RemoveConnection(connection);
            OnConnectionAdded(connection);
            ConnectionAdded?.Invoke(this, connection);
        }

        private void RemoveConnection(Connection connection)
        {
            if (!Connections.Remove(connection))
                return;
            Paused.Remove(connection);
            ConnectionClosed?.Invoke(this, connection);
            if (Connections.Count == 0)
                OnEmptyConnections();
        }

        protected virtual void OnConnectionAdded(Connection connection)
        {
        }

        protected virtual void OnEmptyConnections()
        {
        }

        protected virtual Task<bool> CloseConnection(Connection connection, JObject request, JObject reply, CancellationToken ct)
        {
            connection.Close();
            return Task.FromResult(true);
        }

        protected virtual Task<bool> DoPauseServer(Connection connection, JObject request, JObject reply, CancellationToken ct)
        {
            Paused.Add(connection);
            return Task.FromResult(true);
        }

        protected virtual Task<bool> ResumeServer(Connection connection, JObject request, JObject reply, CancellationToken ct)
        {
            Paused.Remove(connection);
            return Task.FromResult(true);
        }

        /// <summary>Finds a room for the connection's user; the game's server component does it.</summary>
        protected virtual Task<bool> Automatch(Connection connection, JObject args, JObject reply, CancellationToken ct)
        {
            return Task.FromResult(false);
        }

        private MatchmakerService Matchmaker
        {
            get { return World.GetAuthentication()?.Session?.GetService<MatchmakerService>(); }
        }

        /// <summary>The room of that type with that id, or null.</summary>
        protected async Task<Room> FindRoom(string serverType, string roomId, CancellationToken ct)
        {
            var matchmaker = Matchmaker;
            if (matchmaker == null)
                return null;
            var rooms = await matchmaker.FindRooms(serverType, new Dictionary<string, object> { ["id"] = roomId }, 1, ct);
            return rooms?.FirstOrDefault(r => r.Id == roomId);
        }

        /// <summary>The room as the matchmaker has it now.</summary>
        protected async Task<Room> GetRoomInfo(Room room, CancellationToken ct)
        {
            return room == null ? null : await FindRoom(room.ServerType, room.Id, ct) ?? room;
        }

        /// <summary>Sends the room's info to the matchmaker. The platform client (013) has no request
        /// that updates a room, so the info stays with the server's own copy (Room.Update).</summary>
        protected Task UpdateRoom(Dictionary<string, object> info, CancellationToken ct)
        {
            return Task.CompletedTask;
        }
    }

    public static class ServerWorldExtensions
    {
        public static ServerComponent GetServer(this World world)
        {
            return world.GetGlobalComponent<ServerComponent>();
        }
    }
}
