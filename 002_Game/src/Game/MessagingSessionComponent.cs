/*
 * Keeps one lazily created transport per transport type and drives them from the update loop. On
 * every frame each transport dispatches, and once PollSeconds have accumulated each transport is
 * asked to receive.
 */
using System.Collections.Generic;
using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// A player's messaging, on the messaging manager's user object: the secured and the unsecured
    /// transport, asked for new messages every PollSeconds.
    /// </summary>
    [Component("Online/Messaging Session", false)]
    public class MessagingSessionComponent : UserComponentBase
    {
        readonly Dictionary<MessagingTransportType, MessagingTransport> transports = new Dictionary<MessagingTransportType, MessagingTransport>();
        double sinceLastPoll;

        public double PollSeconds { get; set; } = 5;

        public MessagingTransport GetTransport(MessagingTransportType type)
        {
            // A type's transport is created on first request and cached after that; only requested
            // types are ever polled.
            if (!transports.TryGetValue(type, out var transport))
                transports[type] = transport = new MessagingTransport(Session, type);
            return transport;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            // With no session, neither dispatching nor the poll timer advances.
            if (Session == null)
                return;
            foreach (var transport in transports.Values)
                transport.Dispatch();
            sinceLastPoll += World.DeltaTime.Seconds;
            if (sinceLastPoll >= PollSeconds)
            {
                // Resetting to 0 drops the overshoot. With PollSeconds at 5 and 0.4-second frames,
                // the 13th frame reaches 5.2 and polls, and the next poll again comes 13 frames
                // later.
                sinceLastPoll = 0;
                foreach (var transport in transports.Values)
                    transport.Receive(CancellationToken);
            }
        }
    }
}
