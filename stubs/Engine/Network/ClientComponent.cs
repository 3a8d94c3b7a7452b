// Stand-in: the engine's client component (a global component of a client world). It holds the
// links to the servers; connecting a link pairs it with a server component of a world of this
// process (the one whose ServerType the link's id names: "ts" the transaction server, the game
// server otherwise; when none runs, a headless server world is made that loads this world's levels,
// see Network/Replication.cs), sends the handshake, hands the server's answer on as its version
// authentication, and automatches when the link's mode says so (with no game server, on the server world
// that already serves this client, where a link in Host mode plays the game it hosts too). A refused
// handshake does not connect: a refused version raises ClientLink.UpgradeRequired, any other refusal is a
// connection error; a user whom the platform refused (a ban, or the program's version) is not connected
// and the link raises UserBanned or UpgradeRequired. As the engine does, it connects its first link when
// it first starts, and once connected on the first level it loads the next one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Engine
{
    /// <summary>Gives the platform session of the world's user (the world's authentication).</summary>
    public interface ISessionProvider
    {
        object CurrentSession { get; }

        /// <summary>The user's credential, as it names the user's own object (null before sign-in).</summary>
        string User { get; }

        /// <summary>How the platform refused the user's sign-in: Forbidden (banned) or UpgradeRequired (the
        /// program's version); null when it did not.</summary>
        System.Net.HttpStatusCode? Refused { get; }
    }

    /// <summary>A server end that takes connections (the server component).</summary>
    public interface IConnectionAcceptor
    {
        string ServerType { get; }
        void AddConnection(Connection connection);
    }

    public class ConnectionException : Exception
    {
        public ConnectionException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>The server world made for a client world has one too, as it loads the same levels, but disabled: it
    /// connects nothing.</summary>
    public class ClientComponent : Component
    {
        public enum ClientMode { Default, Connected, Host, TransitionalHost, Automatch, Bot }

        public ClientComponent()
        {
            if (World?.IsServer() == true && World.Peer != null)
                Enabled = false;
        }

        /// <summary>The links to the servers, as the level data lists them.</summary>
        public List<ClientLink> Links { get; } = new List<ClientLink>();

        /// <summary>The link connected last.</summary>
        public ClientLink CurrentClientLink { get; private set; }

        public ClientMode CurrentClientMode
        {
            get { return CurrentClientLink?.Settings.ClientMode ?? ClientMode.Default; }
        }

        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public event EventHandler<Connection.DataReceivedEventArgs> DataReceived;

        /// <summary>Connects the link connected last again (the first link if none was; the level data lists the
        /// transaction server's first).</summary>
        public Task Connect(CancellationToken ct)
        {
            var link = CurrentClientLink ?? Links.FirstOrDefault();
            return link != null ? Connect(link, ct) : Task.CompletedTask;
        }

        /// <summary>Connects link to its server, handshakes, and automatches when its mode says so.</summary>
        public async Task Connect(ClientLink link, CancellationToken ct)
        {
            var previous = CurrentClientLink;
            CurrentClientLink = link;
            var refused = World.Root.AllComponents.OfType<ISessionProvider>().FirstOrDefault()?.Refused;
            if (refused != null)
            {
                Refuse(link, refused.Value == System.Net.HttpStatusCode.Forbidden);
                return;
            }
            try
            {
                var server = FindServer(link);
                // A room that automatch finds, or the game that this client hosts (Host), plays, in this process, on the
                // server world that serves this client (Host mode): the link keeps the connection of the link connected
                // before (a user has one a server), gets its room through it (automatch), and the client loads the game
                // level (the build's last), which that world follows.
                var mode = link.Settings.ClientMode;
                if (server == null && (mode == ClientMode.Automatch || mode == ClientMode.Host) && previous?.Connection != null)
                {
                    link.Connection = previous.Connection;
                    if (mode == ClientMode.Automatch)
                        await Automatch(link, ct);
                    await World.LoadLevel(LevelArguments.FromFile(GameApplication.LevelPaths.Last()));
                    Connected?.Invoke(this, EventArgs.Empty);
                    return;
                }
                if (server == null && link.Target == null && World.Peer == null && World.CurrentLevelPath != null)
                {
                    await Replication.CreateServerFor(World);
                    server = FindServer(link);
                }
                if (server == null)
                    throw new ConnectionException("No server for link " + link.Id + " runs in this process.", null);
                var session = World.Root.AllComponents.OfType<ISessionProvider>().FirstOrDefault()?.CurrentSession;
                var (client, serverEnd) = Connection.CreatePair(session);
                client.DataReceived += (s, e) => DataReceived?.Invoke(s, e);
                client.ControlMessageReceived += (c, message, type, name) => ControlMessageReceived(c, message, type, name);
                client.Closed += (s, e) => OnLinkClosed(link, client);
                link.Connection = client;
                server.AddConnection(serverEnd);
                // Connected on the first level (the connection level), the engine goes on to the next, where the
                // handshake's profile arrives (the server world follows).
                var levels = GameApplication.LevelPaths;
                if (levels.Count > 1 && World.CurrentLevelPath == levels[0])
                    await World.LoadLevelFromIndex(1, ct);
                var reply = await client.SendControlRequest(Connection.RequestName.Handshake, new JObject(), ct);
                if (reply["error"] != null)
                {
                    link.Connection = null;
                    client.Close();
                    if (((string)reply["exceptionType"])?.StartsWith("Ixtarex.OnlinePlatform.UpgradeRequiredException") == true)
                        Refuse(link, false);
                    else
                        OnConnectionError(link, new ConnectionException((string)reply["message"], null));
                    return;
                }
                ControlMessageReceived(client, reply, Connection.MessageType.OnRequest, Connection.RequestName.VersionAuthentication.ToString());
                if (link.Settings.ClientMode == ClientMode.Automatch)
                    await Automatch(link, ct);
                if (link.Settings.StartSynchronizationUponConnection)
                    World.GetSynchronization()?.StartSynchronization(true);
                Connected?.Invoke(this, EventArgs.Empty);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (ConnectionException e)
            {
                OnConnectionError(link, e);
            }
            catch (Exception e)
            {
                OnOnlineError(e, link);
            }
        }

        /// <summary>The engine connects the client once, when it first starts and its user is signed in.</summary>
        public override void OnStart()
        {
            base.OnStart();
            if (startedOnce || !Enabled)
                return;
            startedOnce = true;
            Ixtarex.Util.MoreAsync.FireAndForget(ConnectWhenSignedIn(World.CancellationToken));
        }

        private async Task ConnectWhenSignedIn(CancellationToken ct)
        {
            var provider = World.Root.AllComponents.OfType<ISessionProvider>().FirstOrDefault();
            for (int i = 0; i < 3000 && provider is Component c && c.Active && provider.CurrentSession == null && provider.Refused == null; i++)
                await Task.Delay(10, ct);
            await Connect(ct);
        }

        private bool startedOnce;

        /// <summary>Connects the links that were connected again, with their saved settings.</summary>
        public async Task Reconnect(CancellationToken ct)
        {
            foreach (var link in Links.ToList())
            {
                link.RestoreSettings(World);
                if (link.Connection == null && link == CurrentClientLink)
                    await Connect(link, ct);
            }
        }

        /// <summary>Asks link's server to pause (it keeps the user's state until resumed).</summary>
        public async Task PauseServer(ClientLink link)
        {
            if (link?.Connection != null)
                await link.Connection.SendControlRequest(Connection.RequestName.PauseServer, new JObject(), CancellationToken);
        }

        protected async Task ResumeServer(ClientLink link, CancellationToken ct)
        {
            if (link?.Connection != null)
                await link.Connection.SendControlRequest(Connection.RequestName.ResumeServer, new JObject(), ct);
        }

        public void Disconnect(ClientLink link)
        {
            link?.Disconnect();
        }

        /// <summary>Drops the client's network socket: in this process there is none to drop.</summary>
        protected void DestroyEnetSocket()
        {
        }

        public void DisconnectFromServers()
        {
            foreach (var link in Links.ToList())
                link.Disconnect();
        }

        /// <summary>Gets a room for link by automatch; the game's client component does it.</summary>
        public virtual Task Automatch(ClientLink link, CancellationToken ct)
        {
            return Task.CompletedTask;
        }

        protected virtual void ControlMessageReceived(object sender, JObject message, Connection.MessageType messageType, string requestName)
        {
        }

        protected virtual void OnOnlineError(Exception e, ClientLink link)
        {
        }

        protected virtual void OnConnectionError(ClientLink link, Exception e)
        {
        }

        protected virtual void OnDisconnected()
        {
        }

        /// <summary>The link's user is refused: banned, or the program's version.</summary>
        private void Refuse(ClientLink link, bool banned)
        {
            if (banned)
                World.RaiseEvent(ClientLink.UserBanned, new BannedFrom(link.Id));
            else
                World.RaiseEvent(ClientLink.UpgradeRequired, new ClientLink.EventArgs(link));
        }

        private void OnLinkClosed(ClientLink link, Connection connection)
        {
            // A refused handshake's connection was never the link's.
            if (link.Connection != connection)
                return;
            link.Connection = null;
            OnDisconnected();
            Disconnected?.Invoke(this, EventArgs.Empty);
        }

        private IConnectionAcceptor FindServer(ClientLink link)
        {
            if (link.Target != null)
                return link.Target;
            string type = link.Id == "ts" ? "ts" : "gs";
            var worlds = new List<World> { World };
            if (World.Peer != null)
                worlds.Add(World.Peer);
            if (GameApplication.Instance != null)
                worlds.AddRange(GameApplication.Instance.Worlds.Where(w => w != World));
            return worlds.SelectMany(w => w.Root.AllComponents.OfType<IConnectionAcceptor>()).FirstOrDefault(s => s.ServerType == type);
        }
    }

    public partial class GameApplication
    {
        public partial class Arguments
        {
            /// <summary>The client mode the command line asks for (Default: the links' own).</summary>
            public ClientComponent.ClientMode ClientMode;
        }
    }
}
