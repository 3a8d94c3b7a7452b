// Stand-in: the engine's authentication and matchmaking components (built with the parts: they name
// the platform's Federation, Session and Room). Authentication opens the device's session on the
// federation it is given (the user is the device's anonymous credential; a refusal of the user, a ban or
// the program's version, is kept for the client link to report) and, for servers, sessions
// for other users with the server's own credential. Matchmaking asks the server end of a connection
// for a room, or the platform's matchmaker directly on a server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;
using Ixtarex.Util;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Engine
{
    public class AuthenticationComponent : Component, ISessionProvider
    {
        /// <summary>The platform the world signs in to.</summary>
        public Federation Federation { get; set; }

        public Session Session { get; private set; }

        public Credential FedId
        {
            get { return Session?.FedId ?? default(Credential); }
        }

        /// <summary>The device's own user.</summary>
        public Credential AnonymousCredential
        {
            get { return new Credential(CredentialType.anonymous, DeviceId); }
        }

        object ISessionProvider.CurrentSession
        {
            get { return Session; }
        }

        string ISessionProvider.User
        {
            get { return Session?.Credential.FormattedCredential; }
        }

        public System.Net.HttpStatusCode? Refused { get; private set; }

        /// <summary>Raised when the device user's session is open.</summary>
        public event Action<AuthenticationComponent, Session> OpenSessionSucceded;

        /// <summary>Raised when opening the session fails.</summary>
        public event EventHandler<Exception> OpenSessionFailed;

        /// <summary>Raised before the device's user is linked to another account; a listener may hold it.</summary>
        public event EventHandler<TaskCompletionSource<bool>> WillLinkAccount;

        private static string DeviceId
        {
            get { return GameApplication.Instance?.Args.DeviceId ?? Environment.MachineName; }
        }

        public override void OnStart()
        {
            base.OnStart();
            OpenSession(CancellationToken).FireAndForgetTask();
        }

        /// <summary>Opens the device user's session; false (and OpenSessionFailed) when it cannot.</summary>
        public async Task<bool> OpenSession(CancellationToken ct)
        {
            if (Federation == null)
                return false;
            try
            {
                Session = await Federation.OpenSession(AnonymousCredential, DeviceId, DeviceId, ct: ct);
                OpenSessionSucceded?.Invoke(this, Session);
                return true;
            }
            catch (Exception e) when (!(e is OperationCanceledException))
            {
                // The platform refusing the user (a ban) or the program's version: the client link reports it.
                var status = (e as IOnlineRequestException)?.Response?.StatusCode;
                if (status == System.Net.HttpStatusCode.Forbidden || status == System.Net.HttpStatusCode.UpgradeRequired)
                    Refused = status;
                else
                    OpenSessionFailed?.Invoke(this, e);
                return false;
            }
        }

        /// <summary>A session acting for user, opened with the server's own credential.</summary>
        public async Task<Session> OpenSessionForUser(Credential user, string deviceId, IReadOnlyDictionary<string, object> deviceArgs, List<string> initialScopes, CancellationToken ct)
        {
            var args = GameApplication.Instance?.Args;
            if (Federation == null || args?.SuperCredential == null)
                return null;
            return await Federation.OpenSessionForUser(args.SuperCredential, args.SuperPassword, user, deviceId, deviceArgs, initialScopes, ct);
        }
    }

    public class MatchmakingComponent : Component
    {
        /// <summary>The automatcher rooms are found with, as the level data names it.</summary>
        public string Automatcher { get; set; } = "default";

        /// <summary>Asks the server at the other end of connection for a room.</summary>
        public async Task<Room> Automatch(Connection connection, string args, CancellationToken ct)
        {
            var reply = await connection.SendControlRequest(Connection.RequestName.Automatch, JObject.Parse(args), ct);
            if (reply["room"] == null)
                throw new ConnectionException((string)reply["message"] ?? "No room was found.", null);
            return new Room(reply["room"]);
        }

        /// <summary>Finds a room for the session's user with the platform's matchmaker.</summary>
        public Task<Room> DoAutomatch(Session session, string args, CancellationToken ct)
        {
            var a = JObject.Parse(args);
            return session.GetService<MatchmakerService>().Automatch("gs", (string)a["matcher"] ?? Automatcher, new RoomUser(session.Credential),
                team_room_id: (string)a["teamRoomId"], ct: ct);
        }
    }

    /// <summary>A room whose server runs in a world of this process.</summary>
    public class EmbeddedRoom : Room
    {
        public EmbeddedRoom(World serverScene, JToken info) : base(info)
        {
            ServerScene = serverScene;
        }

        public World ServerScene { get; }
    }

    public static class OnlineEngineExtensions
    {
        public static AuthenticationComponent GetAuthentication(this World world)
        {
            return world.GetGlobalComponent<AuthenticationComponent>();
        }

        /// <summary>Credential.Me as the world's signed-in user; any other credential as it is.</summary>
        public static Credential ResolveFedId(this Credential credential, World world)
        {
            return credential == Credential.Me ? world?.GetAuthentication()?.FedId ?? default(Credential) : credential;
        }

        public static MatchmakingComponent GetMatchmaking(this World world)
        {
            return world.GetGlobalComponent<MatchmakingComponent>();
        }

        /// <summary>The session of the client's user: in Host mode the server world's client too is the device
        /// user's (the server checks a client's calls against it, e.g. Player.RPCHasAuthority).</summary>
        public static Session Session(this ClientComponent client)
        {
            return client.World?.GetAuthentication()?.Session;
        }

        extension(Connection connection)
        {
            /// <summary>The session of the connection's user.</summary>
            public Session Session => connection.SessionObject as Session;

            public Credential FedId => (connection.SessionObject as Session)?.FedId ?? default(Credential);

            public Credential Credential => (connection.SessionObject as Session)?.Credential ?? default(Credential);
        }

        extension(ClientLink link)
        {
            /// <summary>The platform room the link plays in.</summary>
            public Room Room
            {
                get => link.RoomObject as Room;
                set => link.RoomObject = value;
            }

            public Room TeamRoom
            {
                get => link.TeamRoomObject as Room;
                set => link.TeamRoomObject = value;
            }
        }
    }
}
