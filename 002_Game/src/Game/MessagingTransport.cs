using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// One transport of a player's messages on the message service. Receive asks the service for
    /// the messages waiting; Dispatch raises MessageReceived with those that came, on the caller's
    /// thread (the engine's frame).
    /// </summary>
    public class MessagingTransport
    {
        Task<List<JObject>> receiving;

        public MessagingTransport(Session session, MessagingTransportType type)
        {
            Session = session;
            Type = type;
        }

        public Session Session { get; }

        public MessagingTransportType Type { get; }

        public event EventHandler<IEnumerable<MessageData>> MessageReceived;

        /// <summary>Starts asking for the waiting messages, unless a request is running.</summary>
        public void Receive(CancellationToken ct)
        {
            if (receiving == null)
                receiving = Session.GetService<MessagingService>().GetMessaging(Type.ToString().ToLowerInvariant()).ReceiveMessages(ct);
        }

        /// <summary>Raises MessageReceived for a request that has ended with messages.</summary>
        public void Dispatch()
        {
            if (receiving == null || !receiving.IsCompleted)
                return;
            var done = receiving;
            receiving = null;
            if (done.Status == TaskStatus.RanToCompletion && done.Result != null && done.Result.Count > 0)
                MessageReceived?.Invoke(this, done.Result.Select(MessageData.FromJson).ToList());
        }
    }
}
