// Stand-in: the engine's network connection. The engine's replication runs in this one process, in
// the code's own Host mode: a connection is a pair of ends, the client's and the server's, in this
// process. A control request sent on one end runs the handler the other end registered for its name
// and comes back with the reply (a handler that fails gives an error message, which the error
// post-processors of the answering end see first); data sent on one end is received on the other.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Engine
{
    public delegate Task<bool> ControlMessageDelegate(Connection connection, JObject request, JObject reply, CancellationToken ct);

    public delegate Task<bool> ControlMessagePostProcessorDelegate(Connection connection, JObject message, CancellationToken ct);

    /// <summary>A socket that knows the address at its other end.</summary>
    public interface ITcpSocket
    {
        System.Net.EndPoint RemoteEndPoint { get; }
    }

    /// <summary>A channel of a connection; in this process there is no socket under it.</summary>
    public class Channel
    {
        public Channel(Connection connection) { Connection = connection; }

        public Connection Connection { get; }

        public object Socket { get; set; }
    }

    public partial class Connection
    {
        public enum MessageType { OnRequest, OnReply, OnError }

        public enum RequestName { Handshake, VersionAuthentication, Error, PauseServer, ResumeServer, CloseConnection, Automatch }

        public class DataReceivedEventArgs : EventArgs
        {
            public DataReceivedEventArgs(ArraySegment<byte> data) { Data = data; }

            public ArraySegment<byte> Data { get; }
        }

        /// <summary>How many connections a server takes.</summary>
        public static uint MaxEnetConnections { get; set; } = 32;

        private readonly Dictionary<RequestName, ControlMessageDelegate> handlers = new Dictionary<RequestName, ControlMessageDelegate>();
        private readonly Dictionary<RequestName, ControlMessagePostProcessorDelegate> postProcessors = new Dictionary<RequestName, ControlMessagePostProcessorDelegate>();

        private Connection(object session)
        {
            SessionObject = session;
            ControlChannel = new Channel(this);
        }

        /// <summary>A connection's two ends, for the user of session (the platform's session).</summary>
        public static (Connection client, Connection server) CreatePair(object session)
        {
            var client = new Connection(session);
            var server = new Connection(session);
            client.Remote = server;
            server.Remote = client;
            return (client, server);
        }

        /// <summary>The platform session of the connection's user.</summary>
        public object SessionObject { get; }

        /// <summary>The other end.</summary>
        public Connection Remote { get; private set; }

        /// <summary>The world of the server that took this end (null for a client's end).</summary>
        public World World { get; set; }

        public Channel ControlChannel { get; }

        public bool IsClosed { get; private set; }

        /// <summary>The clock of the server end, which runs in this process.</summary>
        public DateTime ServerTime => DateTime.Now;

        public event EventHandler<DataReceivedEventArgs> DataReceived;

        /// <summary>Raised on each end when the connection closes.</summary>
        public event EventHandler Closed;

        /// <summary>Raised when a control message comes in on this end (requests, and replies to this end's requests).</summary>
        public event Action<Connection, JObject, MessageType, string> ControlMessageReceived;

        public Channel GetChannel()
        {
            return ControlChannel;
        }

        public void RegisterControlMessageDelegate(RequestName name, ControlMessageDelegate handler)
        {
            handlers[name] = handler;
        }

        public void RegisterControlMessagePostProcessorDelegate(RequestName name, ControlMessagePostProcessorDelegate handler)
        {
            postProcessors[name] = handler;
        }

        /// <summary>Sends a control request to the other end and gives its reply (an error message when it fails).</summary>
        public async Task<JObject> SendControlRequest(RequestName name, JObject request, CancellationToken ct)
        {
            var remote = Remote;
            if (IsClosed || remote == null)
                throw new InvalidOperationException("The connection is closed.");
            remote.ControlMessageReceived?.Invoke(remote, request, MessageType.OnRequest, name.ToString());
            var reply = new JObject();
            Exception failure = null;
            bool ok = false;
            try
            {
                ok = remote.handlers.TryGetValue(name, out var handler) && await remote.Handle(() => handler(remote, request, reply, ct));
            }
            catch (Exception e) when (!(e is OperationCanceledException))
            {
                failure = e;
            }
            if (!ok)
            {
                reply = new JObject
                {
                    ["error"] = true,
                    ["request"] = name.ToString(),
                    ["message"] = failure?.Message ?? "The request " + name + " was not handled.",
                    ["exceptionType"] = failure?.GetType().AssemblyQualifiedName ?? string.Empty,
                    ["stackTrace"] = failure?.StackTrace ?? string.Empty,
                };
                if (remote.postProcessors.TryGetValue(RequestName.Error, out var post))
                    await remote.Handle(() => post(remote, reply, ct));
            }
            ControlMessageReceived?.Invoke(this, reply, ok ? MessageType.OnReply : MessageType.OnError, name.ToString());
            return reply;
        }

        /// <summary>Starts this end's handling of a request, in its world (where the request arrived).</summary>
        private Task<bool> Handle(Func<Task<bool>> handling)
        {
            using var here = World?.Enter();
            return handling();
        }

        /// <summary>Sends data to the other end.</summary>
        public void Send(ArraySegment<byte> data)
        {
            if (!IsClosed)
                Remote?.DataReceived?.Invoke(Remote, new DataReceivedEventArgs(data));
        }

        /// <summary>Closes both ends.</summary>
        public void Close()
        {
            if (IsClosed)
                return;
            IsClosed = true;
            Closed?.Invoke(this, EventArgs.Empty);
            Remote?.Close();
        }
    }
}
